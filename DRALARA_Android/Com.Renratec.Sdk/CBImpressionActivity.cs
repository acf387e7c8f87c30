/*
 * Binds a managed type to an existing Java activity class so the runtime can wrap instances of it
 * as Android activities. DoNotGenerateAcw means no Java wrapper class is generated, because the
 * Java class already exists.
 */
using System;
using Android.Runtime;

namespace Com.Renratec.Sdk {
	/// <summary>
	///  <para>Renratec activity in which an impression is shown.</para>
	/// </summary>
	/// <java-name>
	/// com/renratec/sdk/CBImpressionActivity
	/// </java-name>
	[global::Android.Runtime.Register ("com/renratec/sdk/CBImpressionActivity", DoNotGenerateAcw=true)]
	public class CBImpressionActivity : global::Android.App.Activity {
		/// <summary>
		/// The new modifier hides the inherited Activity field of the same name, so this type keeps
		/// its own cached class handle.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/renratec/sdk/CBImpressionActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this wrapper's Java class and managed type to
		/// the base object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CBImpressionActivity); }
		}

		protected CBImpressionActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
