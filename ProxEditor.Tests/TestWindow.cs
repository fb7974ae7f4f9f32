/*
 * Lets the UI tests show real forms with no one at the keyboard. ShowAndClose runs the show call,
 * and a Windows Forms timer acts on the form once it is visible and then closes it. Answer arms a
 * similar timer that fills in and closes a matching dialog. Both send exceptions into the shared
 * _errors list, which ShowAndClose clears on entry and rethrows from after the show call returns.
 * Field and Raise reach private fields and protected On... methods by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Timer = System.Windows.Forms.Timer;

namespace Velvotec.Applications.ProxEditor.Tests {
	/// <summary>
	///		ウィンドウを人の手を借りずに表示して閉じ、その間に操作するための補助です。
	/// </summary>
	internal static class TestWindow {
		/// <summary>
		/// Shared by every helper here; only the first entry is ever rethrown.
		/// </summary>
		private static readonly List<Exception> _errors = new List<Exception>();

		/// <summary>
		///		メッセージループで起きた例外を記録して、開いているフォームを閉じます。
		/// </summary>
		internal static void OnThreadException(object sender, ThreadExceptionEventArgs e) {
			_errors.Add(e.Exception);
			// Forms are closed from the last index down, since closing a form can remove it from
			// OpenForms and shift the indexes.
			for (int i = Application.OpenForms.Count - 1; 0 <= i; i--) {
				Application.OpenForms[i].Close();
			}
		}

		/// <summary>
		///		aShow でフォームを表示し、表示されたら anAction を実行して閉じます。
		///		その間の例外は表示から戻った後に投げ直します。
		/// </summary>
		public static void ShowAndClose(Form aForm, Action aShow, Action anAction = null) {
			_errors.Clear();
			var aTimer = new Timer { Interval = 50 };
			aTimer.Tick += delegate {
				// Ticks before the form is shown are skipped. The timer stops just before the
				// action, so the action runs at most once.
				if (!aForm.Visible) {
					return;
				}
				aTimer.Stop();
				try {
					anAction?.Invoke();
				}
				catch (Exception e) {
					// Throwing inside a Tick would go to the thread exception handler rather than
					// to the test, so the exception is stored and rethrown after aShow returns.
					_errors.Add(e);
				}
				aForm.Close();
			};
			aTimer.Start();
			// 答える人のいないダイアログで止まらないように、時間が来たらすべて閉じる
			var aWatchdog = new Timer { Interval = 20000 };
			aWatchdog.Tick += delegate {
				aWatchdog.Stop();
				OnThreadException(null, new ThreadExceptionEventArgs(new TimeoutException("ウィンドウが閉じませんでした")));
			};
			aWatchdog.Start();
			try {
				aShow();
			}
			finally {
				aTimer.Dispose();
				aWatchdog.Dispose();
			}
			if (0 < _errors.Count) {
				// ExceptionDispatchInfo keeps the original stack trace, so the failure points at
				// the test code rather than at this helper.
				ExceptionDispatchInfo.Capture(_errors[0]).Throw();
			}
		}

		/// <summary>
		///		条件に合うフォームが開いたら anAnswer を実行し、aResult で閉じるように待ち受けます。
		///		開いたフォームを返す関数を返します (開かなければ null)。
		/// </summary>
		public static Func<Form> Answer(Predicate<Form> aMatch, DialogResult aResult, Action<Form> anAnswer = null) {
			// Both lambdas capture aShown, which stays null until a visible matching form is seen.
			Form aShown = null;
			var aTimer = new Timer { Interval = 50 };
			aTimer.Tick += delegate {
				foreach (Form aForm in Application.OpenForms) {
					if (aForm.Visible && aMatch(aForm)) {
						aTimer.Stop();
						aShown = aForm;
						try {
							anAnswer?.Invoke(aForm);
						}
						catch (Exception e) {
							_errors.Add(e);
						}
						// DialogResult is set before Close, so a modal ShowDialog returns that
						// result.
						aForm.DialogResult = aResult;
						aForm.Close();
						return;
					}
				}
			};
			aTimer.Start();
			// Call the returned function after the action that opens the dialog. It disposes the
			// timer, so a dialog that has not opened by then is never answered, and in that case
			// it returns null.
			return () => {
				aTimer.Dispose();
				return aShown;
			};
		}

		/// <summary>
		///		条件が満たされるまでメッセージを処理します。
		/// </summary>
		public static void WaitUntil(Func<bool> aCondition) {
			var aWatch = Stopwatch.StartNew();
			while (!aCondition()) {
				// The assertion fails the test once 10 seconds have passed. DoEvents keeps the
				// message loop running, so timers and pending updates can happen while the test
				// waits.
				Assert.That(aWatch.Elapsed.TotalSeconds, Is.LessThan(10), "待ち時間を超えました");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		///		非公開のフィールドを取り出します。
		/// </summary>
		public static T Field<T>(object anObject, string aName) {
			return (T)anObject.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(anObject);
		}

		/// <summary>
		///		コントロールの保護されたイベント発生メソッド (OnKeyDown など) を呼び出します。
		/// </summary>
		public static void Raise(Control aControl, string aMethodName, EventArgs anEventArgs) {
			MethodInfo aMethod = null;
			// Moves to the base type each time the lookup finds nothing. The parameter must match
			// the argument's runtime type exactly; for example, a KeyEventArgs picks
			// OnKeyDown(KeyEventArgs).
			for (var aType = aControl.GetType(); aMethod == null; aType = aType.BaseType) {
				aMethod = aType.GetMethod(aMethodName, BindingFlags.NonPublic | BindingFlags.Instance, null,
					new[] { anEventArgs.GetType() }, null);
			}
			aMethod.Invoke(aControl, new object[] { anEventArgs });
		}
	}
}
