/*
 * Supplies the application's embedded resources through ResourceProviderBase, with ResourcePath
 * giving the namespace prefix that resource names are appended to.
 */
using System.Drawing;
using Velvotec.Libraries.Resources;
using System.Reflection;

namespace Velvotec.Applications.ProxEditor.Resources
{
	/// <summary>
	/// リソースプロバイダです。
	/// </summary>
	public class ResourceProvider : ResourceProviderBase
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public ResourceProvider(Assembly anAssembly) : base(anAssembly)
		{
		}

		/// <summary>
		/// This is static, so the bitmap is created on first read and reused by every instance
		/// after that.
		/// </summary>
		private static Bitmap _proxEditorIconBitmap;
		/// <summary>
		/// ProxEditorIcon.bmpを返します。
		/// </summary>
		public Bitmap ProxEditorIconBitmap
		{
			get
			{
				if(_proxEditorIconBitmap == null)
				{
					_proxEditorIconBitmap = createBitmap(this.ResourcePath + "ProxEditorIcon.bmp");
				}
				return _proxEditorIconBitmap;
			}
		}

		/// <summary>
		/// リソースの場所を示すプロパティを定義します。
		/// </summary>
		protected override string ResourcePath
		{
			// The trailing dot matters because names are appended directly, giving for example
			// Velvotec.Applications.ProxEditor.Resources.ProxEditorIcon.bmp.
			get{return "Velvotec.Applications.ProxEditor.Resources." ;}
		}
	}
}
