/*
 * Wraps the Java class com.tendcloud.tenddata.TDGAAccount and its nested Java enums AccountType
 * and Gender so managed code can read and change a Java account object through JNI. Each member
 * keeps a JNI field or method ID in a static IntPtr that starts at IntPtr.Zero. It looks the ID up
 * on first use against the class reference from class_ref and reuses it afterwards. Instance
 * members call through Handle, the wrapped Java object, and static members call through class_ref.
 * Strings and objects sent to Java become local references that are deleted after the call, while
 * returned references are handed to the wrapper with TransferLocalRef. No public constructor is
 * shown: the static SetAccount returns the instance whose setters, such as SetAccountType,
 * SetGender, Level and GameServer, are then called.
 */
using System;
using Android.Runtime;

namespace TalkingGame
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']"
	[global::Android.Runtime.Register ("com/tendcloud/tenddata/TDGAAccount", DoNotGenerateAcw=true)]
	public sealed class TDGAAccount : global::Java.Lang.Object, global::Java.Lang.ICloneable {
		/// <summary>
		/// Cached JNI field ID for the Java long field i. IntPtr.Zero means it has not been looked
		/// up yet. It is static and shared by every instance because a field ID belongs to the
		/// class, not to one object.
		/// </summary>
		private static  IntPtr i_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/field[@name='i']"
		[Register ("i")]
		public long I {
			get {
				// Lazy lookup, where "J" is the JNI type code for a Java long. Two threads may
				// both see zero and both look up; either stored result stays valid for later calls
				// while the class is loaded.
				if (i_jfieldId == IntPtr.Zero)
					i_jfieldId = JNIEnv.GetFieldID (class_ref, "i", "J");
				// Reads the primitive straight from the Java object behind Handle. No reference is
				// created, so there is nothing to free.
				return JNIEnv.GetLongField (Handle, i_jfieldId);
			}
			set {
				if (i_jfieldId == IntPtr.Zero)
					i_jfieldId = JNIEnv.GetFieldID (class_ref, "i", "J");
				// A direct field write: no Java method runs, so the value is stored exactly as
				// given, with no range or consistency check on either side.
				JNIEnv.SetField (Handle, i_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the Java field j, whose signature names
		/// java.util.concurrent.atomic.AtomicLong. The getter and the setter share it, and
		/// whichever runs first fills it.
		/// </summary>
		private static  IntPtr j_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/field[@name='j']"
		[Register ("j")]
		public global::Java.Util.Concurrent.Atomic.AtomicLong J {
			get {
				if (j_jfieldId == IntPtr.Zero)
					j_jfieldId = JNIEnv.GetFieldID (class_ref, "j", "Ljava/util/concurrent/atomic/AtomicLong;");
				// GetObjectField returns a new local reference to the object the field currently
				// points at, or a null handle if the field is empty.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, j_jfieldId);
				// With TransferLocalRef the wrapper takes over the local reference, so no
				// DeleteLocalRef follows. The wrapper points at the same AtomicLong the Java
				// object holds, so calling its methods changes the Java object's value directly,
				// not a copy.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicLong> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (j_jfieldId == IntPtr.Zero)
					j_jfieldId = JNIEnv.GetFieldID (class_ref, "j", "Ljava/util/concurrent/atomic/AtomicLong;");
				// ToLocalJniHandle creates a new local reference for the managed wrapper so it can
				// be passed to SetField.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, j_jfieldId, native_value);
				// Freed at once because the Java field now holds its own reference to the object.
				// Local references that are not deleted pile up until control returns to Java.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache slot that JNIEnv.FindClass fills on first use. Every ID lookup and static call in
		/// the outer class reuses the class reference kept here.
		/// </summary>
		internal static   IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the JNI name with slashes. It resolves the class once, stores
				// the result in java_class_handle through ref, and returns the cached value on
				// later calls. A wrong name fails only when a member first touches class_ref.
				return JNIEnv.FindClass ("com/tendcloud/tenddata/TDGAAccount", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this type's Java class
		/// and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The class is sealed, so the managed type of any instance always equals the value
		/// reported here.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TDGAAccount); }
		}

		/// <summary>
		/// Wraps an existing Java object from its JNI reference, and transfer tells the base what
		/// to do with that reference. This constructor lets GetObject&lt;TDGAAccount&gt; build a
		/// wrapper for the object that SetAccount returns.
		/// </summary>
		internal TDGAAccount (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID for getAccountId. AccountId has only a getter, so managed code can read this
		/// value but not set it.
		/// </summary>
		static IntPtr id_getAccountId;
		public string AccountId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='getAccountId' and count(parameter)=0]"
			[Register ("getAccountId", "()Ljava/lang/String;", "GetGetAccountIdHandler")]
			get {
				if (id_getAccountId == IntPtr.Zero)
					id_getAccountId = JNIEnv.GetMethodID (class_ref, "getAccountId", "()Ljava/lang/String;");
				// CallObjectMethod returns a local java.lang.String reference. GetString turns it
				// into a .NET string and, with TransferLocalRef, frees the reference; a null Java
				// result gives null.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccountId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getAccountName;
		static IntPtr id_setAccountName_Ljava_lang_String_;
		/// <summary>
		/// AccountName keeps one cached ID for each direction. Each ID is filled on its own the
		/// first time that accessor runs.
		/// </summary>
		public string AccountName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='getAccountName' and count(parameter)=0]"
			[Register ("getAccountName", "()Ljava/lang/String;", "GetGetAccountNameHandler")]
			get {
				if (id_getAccountName == IntPtr.Zero)
					id_getAccountName = JNIEnv.GetMethodID (class_ref, "getAccountName", "()Ljava/lang/String;");
				// Each read is a fresh call into Java, so the value reflects the Java object at
				// that moment.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccountName), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='setAccountName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAccountName", "(Ljava/lang/String;)V", "GetSetAccountName_Ljava_lang_String_Handler")]
			set {
				if (id_setAccountName_Ljava_lang_String_ == IntPtr.Zero)
					id_setAccountName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccountName", "(Ljava/lang/String;)V");
				// NewString copies the .NET string into a new Java string, held as a local
				// reference that the call below borrows.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setAccountName_Ljava_lang_String_, new JValue (native_value));
				// Freed after the call returns. If Java stored the string, its field keeps its own
				// reference, so deleting this one does not lose the stored value.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getAge;
		static IntPtr id_setAge_I;
		/// <summary>
		/// Age maps to Java int accessors. "()I" takes no argument and returns an int, and "(I)V"
		/// takes an int and returns nothing.
		/// </summary>
		public int Age {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='getAge' and count(parameter)=0]"
			[Register ("getAge", "()I", "GetGetAgeHandler")]
			get {
				if (id_getAge == IntPtr.Zero)
					id_getAge = JNIEnv.GetMethodID (class_ref, "getAge", "()I");
				// CallIntMethod returns the primitive directly, with no reference to manage.
				return JNIEnv.CallIntMethod (Handle, id_getAge);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='setAge' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAge", "(I)V", "GetSetAge_IHandler")]
			set {
				if (id_setAge_I == IntPtr.Zero)
					id_setAge_I = JNIEnv.GetMethodID (class_ref, "setAge", "(I)V");
				// The int travels by value inside the JValue, so unlike the string setters there
				// is no local reference to delete. No range check is made on the managed side, so
				// negatives and zero pass straight through.
				JNIEnv.CallVoidMethod (Handle, id_setAge_I, new JValue (value));
			}
		}

		static IntPtr id_getGameServer;
		static IntPtr id_setGameServer_Ljava_lang_String_;
		/// <summary>
		/// GameServer follows the same string pattern as AccountName. The getter converts and frees
		/// the returned reference, and the setter creates a local Java string, calls setGameServer,
		/// then deletes it.
		/// </summary>
		public string GameServer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='getGameServer' and count(parameter)=0]"
			[Register ("getGameServer", "()Ljava/lang/String;", "GetGetGameServerHandler")]
			get {
				if (id_getGameServer == IntPtr.Zero)
					id_getGameServer = JNIEnv.GetMethodID (class_ref, "getGameServer", "()Ljava/lang/String;");
				// GetString with TransferLocalRef both converts and frees, which is why no
				// DeleteLocalRef appears after a getter.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGameServer), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='setGameServer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setGameServer", "(Ljava/lang/String;)V", "GetSetGameServer_Ljava_lang_String_Handler")]
			set {
				if (id_setGameServer_Ljava_lang_String_ == IntPtr.Zero)
					id_setGameServer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setGameServer", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.CallVoidMethod (Handle, id_setGameServer_Ljava_lang_String_, new JValue (native_value));
				// The delete runs after CallVoidMethod returns, so the Java side sees a live
				// string for the whole call.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getLevel;
		static IntPtr id_setLevel_I;
		/// <summary>
		/// Level uses the same int pattern as Age. Reading it twice means two separate JNI calls,
		/// and the results can differ if Java code changed the value in between.
		/// </summary>
		public int Level {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='getLevel' and count(parameter)=0]"
			[Register ("getLevel", "()I", "GetGetLevelHandler")]
			get {
				if (id_getLevel == IntPtr.Zero)
					id_getLevel = JNIEnv.GetMethodID (class_ref, "getLevel", "()I");
				// The ID must have been looked up against the same class the object belongs to,
				// which is why every lookup uses class_ref.
				return JNIEnv.CallIntMethod (Handle, id_getLevel);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='setLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLevel", "(I)V", "GetSetLevel_IHandler")]
			set {
				if (id_setLevel_I == IntPtr.Zero)
					id_setLevel_I = JNIEnv.GetMethodID (class_ref, "setLevel", "(I)V");
				// The int is passed unchanged; whatever bounds Level obeys are kept, if at all, on
				// the Java side.
				JNIEnv.CallVoidMethod (Handle, id_setLevel_I, new JValue (value));
			}
		}

		/// <summary>
		/// Cached ID for the Java method a, whose signature "()V" means no arguments and no result.
		/// </summary>
		static IntPtr id_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "")]
		public void A ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()V");
			// Runs on the Java object behind Handle. A Java exception thrown inside it comes out
			// of this call as a managed exception.
			JNIEnv.CallVoidMethod (Handle, id_a);
		}

		static IntPtr id_clone;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Ljava/lang/Object;", "")]
		public global::Java.Lang.Object Clone ()
		{
			// Signature "()Ljava/lang/Object;" returns a plain Object, matching
			// java.lang.Cloneable, which this wrapper declares through ICloneable.
			if (id_clone == IntPtr.Zero)
				id_clone = JNIEnv.GetMethodID (class_ref, "clone", "()Ljava/lang/Object;");
			// The result is typed only as Java.Lang.Object. Use JavaCast<TDGAAccount> to work with
			// it as an account.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_clone), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']"
		[global::Android.Runtime.Register ("com/tendcloud/tenddata/TDGAAccount$AccountType", DoNotGenerateAcw=true)]
		public sealed class AccountType : global::Java.Lang.Enum {
			/// <summary>
			/// AccountType wraps a Java enum. Each static property below reads one enum constant
			/// from a static Java field through class_ref, which inside this nested class is
			/// AccountType's own class reference, not the outer one.
			/// </summary>
			private static  IntPtr ANONYMOUS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='ANONYMOUS']"
			[Register ("ANONYMOUS")]
			public static global::TalkingGame.TDGAAccount.AccountType Anonymous {
				get {
					// Static fields are looked up with GetStaticFieldID on the class, not on an
					// instance handle. The signature is the enum's own type, and the $ marks the
					// nested Java class.
					if (ANONYMOUS_jfieldId == IntPtr.Zero)
						ANONYMOUS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANONYMOUS", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					// Each read fetches the constant again from Java and wraps it. Equals compares
					// the underlying Java objects, which is the dependable way to test two
					// constants.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANONYMOUS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ANONYMOUS_jfieldId == IntPtr.Zero)
						ANONYMOUS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANONYMOUS", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					// A temporary local reference to the new value, freed right after the static
					// field is written.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ANONYMOUS_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Same pattern as Anonymous for the constant ND91, with its own cached field ID.
			/// </summary>
			private static  IntPtr ND91_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='ND91']"
			[Register ("ND91")]
			public static global::TalkingGame.TDGAAccount.AccountType Nd91 {
				get {
					if (ND91_jfieldId == IntPtr.Zero)
						ND91_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ND91", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ND91_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ND91_jfieldId == IntPtr.Zero)
						ND91_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ND91", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, ND91_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Same pattern for QQ. The C# name Qq differs only in case, and the Register attribute
			/// and the lookup string keep the Java spelling.
			/// </summary>
			private static  IntPtr QQ_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='QQ']"
			[Register ("QQ")]
			public static global::TalkingGame.TDGAAccount.AccountType Qq {
				get {
					if (QQ_jfieldId == IntPtr.Zero)
						QQ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QQ", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, QQ_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (QQ_jfieldId == IntPtr.Zero)
						QQ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QQ", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, QQ_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Same pattern for QQ_WEIBO, where the underscore is dropped in the C# name QqWeibo
			/// but kept in the Java field name.
			/// </summary>
			private static  IntPtr QQ_WEIBO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='QQ_WEIBO']"
			[Register ("QQ_WEIBO")]
			public static global::TalkingGame.TDGAAccount.AccountType QqWeibo {
				get {
					if (QQ_WEIBO_jfieldId == IntPtr.Zero)
						QQ_WEIBO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QQ_WEIBO", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, QQ_WEIBO_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (QQ_WEIBO_jfieldId == IntPtr.Zero)
						QQ_WEIBO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QQ_WEIBO", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, QQ_WEIBO_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Same pattern for REGISTERED, with its own field ID that starts at IntPtr.Zero.
			/// </summary>
			private static  IntPtr REGISTERED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='REGISTERED']"
			[Register ("REGISTERED")]
			public static global::TalkingGame.TDGAAccount.AccountType Registered {
				get {
					if (REGISTERED_jfieldId == IntPtr.Zero)
						REGISTERED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGISTERED", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REGISTERED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (REGISTERED_jfieldId == IntPtr.Zero)
						REGISTERED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGISTERED", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, REGISTERED_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Same pattern for SINA_WEIBO, exposed as SinaWeibo.
			/// </summary>
			private static  IntPtr SINA_WEIBO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='SINA_WEIBO']"
			[Register ("SINA_WEIBO")]
			public static global::TalkingGame.TDGAAccount.AccountType SinaWeibo {
				get {
					if (SINA_WEIBO_jfieldId == IntPtr.Zero)
						SINA_WEIBO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SINA_WEIBO", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SINA_WEIBO_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (SINA_WEIBO_jfieldId == IntPtr.Zero)
						SINA_WEIBO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SINA_WEIBO", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, SINA_WEIBO_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// TYPE1 through TYPE10 follow the same pattern, and the C# names Type1 to Type10 map
			/// to the Java field names given in each Register attribute and lookup string.
			/// </summary>
			private static  IntPtr TYPE1_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE1']"
			[Register ("TYPE1")]
			public static global::TalkingGame.TDGAAccount.AccountType Type1 {
				get {
					if (TYPE1_jfieldId == IntPtr.Zero)
						TYPE1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE1", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE1_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE1_jfieldId == IntPtr.Zero)
						TYPE1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE1", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE1_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Type10 sits between Type1 and Type2 because members here are ordered by name. This
			/// order tells nothing about Java declaration order or about what Index returns.
			/// </summary>
			private static  IntPtr TYPE10_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE10']"
			[Register ("TYPE10")]
			public static global::TalkingGame.TDGAAccount.AccountType Type10 {
				get {
					if (TYPE10_jfieldId == IntPtr.Zero)
						TYPE10_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE10", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE10_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE10_jfieldId == IntPtr.Zero)
						TYPE10_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE10", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE10_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr TYPE2_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE2']"
			[Register ("TYPE2")]
			public static global::TalkingGame.TDGAAccount.AccountType Type2 {
				get {
					if (TYPE2_jfieldId == IntPtr.Zero)
						TYPE2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE2", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE2_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE2_jfieldId == IntPtr.Zero)
						TYPE2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE2", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE2_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Changing a constant's lookup string without changing its Register name, or the
			/// reverse, would make the two disagree about which Java field is meant.
			/// </summary>
			private static  IntPtr TYPE3_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE3']"
			[Register ("TYPE3")]
			public static global::TalkingGame.TDGAAccount.AccountType Type3 {
				get {
					if (TYPE3_jfieldId == IntPtr.Zero)
						TYPE3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE3", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE3_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE3_jfieldId == IntPtr.Zero)
						TYPE3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE3", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE3_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr TYPE4_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE4']"
			[Register ("TYPE4")]
			public static global::TalkingGame.TDGAAccount.AccountType Type4 {
				get {
					if (TYPE4_jfieldId == IntPtr.Zero)
						TYPE4_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE4", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE4_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE4_jfieldId == IntPtr.Zero)
						TYPE4_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE4", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE4_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr TYPE5_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE5']"
			[Register ("TYPE5")]
			public static global::TalkingGame.TDGAAccount.AccountType Type5 {
				get {
					if (TYPE5_jfieldId == IntPtr.Zero)
						TYPE5_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE5", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE5_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE5_jfieldId == IntPtr.Zero)
						TYPE5_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE5", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE5_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr TYPE6_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE6']"
			[Register ("TYPE6")]
			public static global::TalkingGame.TDGAAccount.AccountType Type6 {
				get {
					if (TYPE6_jfieldId == IntPtr.Zero)
						TYPE6_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE6", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE6_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE6_jfieldId == IntPtr.Zero)
						TYPE6_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE6", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE6_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr TYPE7_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE7']"
			[Register ("TYPE7")]
			public static global::TalkingGame.TDGAAccount.AccountType Type7 {
				get {
					if (TYPE7_jfieldId == IntPtr.Zero)
						TYPE7_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE7", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE7_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE7_jfieldId == IntPtr.Zero)
						TYPE7_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE7", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE7_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr TYPE8_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE8']"
			[Register ("TYPE8")]
			public static global::TalkingGame.TDGAAccount.AccountType Type8 {
				get {
					if (TYPE8_jfieldId == IntPtr.Zero)
						TYPE8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE8", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE8_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE8_jfieldId == IntPtr.Zero)
						TYPE8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE8", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE8_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr TYPE9_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/field[@name='TYPE9']"
			[Register ("TYPE9")]
			public static global::TalkingGame.TDGAAccount.AccountType Type9 {
				get {
					if (TYPE9_jfieldId == IntPtr.Zero)
						TYPE9_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE9", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE9_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (TYPE9_jfieldId == IntPtr.Zero)
						TYPE9_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE9", "Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, TYPE9_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
			/// <summary>
			/// A second java_class_handle, separate from the outer class's. Together with class_ref
			/// below it hides the outer members of the same names, so every lookup in AccountType
			/// resolves against TDGAAccount$AccountType.
			/// </summary>
			internal static   IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The $ form is the JNI name of a nested Java class. Using the outer class
					// name here would make every static field lookup fail.
					return JNIEnv.FindClass ("com/tendcloud/tenddata/TDGAAccount$AccountType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports AccountType's own class, not TDGAAccount's, because class_ref here refers to
			/// the nested member.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AccountType); }
			}

			/// <summary>
			/// Wrapping constructor used when GetObject builds an AccountType from a returned
			/// reference. No public constructor exists, and Java enum constants cannot be created
			/// anyway.
			/// </summary>
			internal AccountType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_index;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/method[@name='index' and count(parameter)=0]"
			[Register ("index", "()I", "")]
			public int Index ()
			{
				// Calls the Java method index declared on the enum, not Java's built-in ordinal,
				// so its numbers come from the Java class.
				if (id_index == IntPtr.Zero)
					id_index = JNIEnv.GetMethodID (class_ref, "index", "()I");
				return JNIEnv.CallIntMethod (Handle, id_index);
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/tendcloud/tenddata/TDGAAccount$AccountType;", "")]
			public static global::TalkingGame.TDGAAccount.AccountType ValueOf (string p0)
			{
				// valueOf is static, so its ID comes from GetStaticMethodID and the call goes
				// through class_ref with no instance.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
				// Java's enum valueOf needs an exact, case-sensitive constant name such as
				// "TYPE1". It throws IllegalArgumentException for an unknown name and
				// NullPointerException for null, and these reach managed code as exceptions from
				// this call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::TalkingGame.TDGAAccount.AccountType __ret = global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// Frees only the argument string, since the returned constant's reference is
				// already owned by the wrapper built on the line above.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.AccountType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/tendcloud/tenddata/TDGAAccount$AccountType;", "")]
			public static global::TalkingGame.TDGAAccount.AccountType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
				// GetArray copies the returned Java array into a new managed array of wrappers and
				// frees the array reference. Java's values() returns a fresh array on each call,
				// so changing the result affects nothing else.
				return (global::TalkingGame.TDGAAccount.AccountType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::TalkingGame.TDGAAccount.AccountType));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.Gender']"
		[global::Android.Runtime.Register ("com/tendcloud/tenddata/TDGAAccount$Gender", DoNotGenerateAcw=true)]
		public sealed class Gender : global::Java.Lang.Enum {
			/// <summary>
			/// Gender wraps a second Java enum with the same member pattern as AccountType, but it
			/// has three constants and its own class_ref and ID caches.
			/// </summary>
			private static  IntPtr FEMALE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.Gender']/field[@name='FEMALE']"
			[Register ("FEMALE")]
			public static global::TalkingGame.TDGAAccount.Gender Female {
				get {
					if (FEMALE_jfieldId == IntPtr.Zero)
						FEMALE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEMALE", "Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEMALE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.Gender> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FEMALE_jfieldId == IntPtr.Zero)
						FEMALE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEMALE", "Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, FEMALE_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			private static  IntPtr MALE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.Gender']/field[@name='MALE']"
			[Register ("MALE")]
			public static global::TalkingGame.TDGAAccount.Gender Male {
				get {
					if (MALE_jfieldId == IntPtr.Zero)
						MALE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MALE", "Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MALE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.Gender> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (MALE_jfieldId == IntPtr.Zero)
						MALE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MALE", "Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, MALE_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Unknow keeps the spelling of the Java constant UNKNOW. The Register name and the
			/// lookup string must stay UNKNOW for the field to be found.
			/// </summary>
			private static  IntPtr UNKNOW_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.Gender']/field[@name='UNKNOW']"
			[Register ("UNKNOW")]
			public static global::TalkingGame.TDGAAccount.Gender Unknow {
				get {
					if (UNKNOW_jfieldId == IntPtr.Zero)
						UNKNOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOW", "Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOW_jfieldId);
					return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.Gender> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (UNKNOW_jfieldId == IntPtr.Zero)
						UNKNOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOW", "Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, UNKNOW_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
			/// <summary>
			/// Gender's own class cache, hiding the outer java_class_handle just as AccountType's
			/// does.
			/// </summary>
			internal static   IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Resolves TDGAAccount$Gender. IDs found through this reference are only valid
					// for Gender objects.
					return JNIEnv.FindClass ("com/tendcloud/tenddata/TDGAAccount$Gender", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Gender); }
			}

			internal Gender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_index;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.Gender']/method[@name='index' and count(parameter)=0]"
			[Register ("index", "()I", "")]
			public int Index ()
			{
				// A separate id_index from AccountType's, because a method ID belongs to the class
				// it was looked up on and cannot be shared across the two enums.
				if (id_index == IntPtr.Zero)
					id_index = JNIEnv.GetMethodID (class_ref, "index", "()I");
				return JNIEnv.CallIntMethod (Handle, id_index);
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.Gender']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/tendcloud/tenddata/TDGAAccount$Gender;", "")]
			public static global::TalkingGame.TDGAAccount.Gender ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
				// The name string is sent to Java's valueOf, with the same exact-match and
				// exception rules as AccountType.ValueOf.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::TalkingGame.TDGAAccount.Gender __ret = global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.Gender> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount.Gender']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/tendcloud/tenddata/TDGAAccount$Gender;", "")]
			public static global::TalkingGame.TDGAAccount.Gender[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
				// Returns a fresh managed array on every call, so callers that look constants up
				// repeatedly may keep one copy.
				return (global::TalkingGame.TDGAAccount.Gender[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::TalkingGame.TDGAAccount.Gender));
			}

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='getAccountType' and count(parameter)=0]"
		[Register ("getAccountType", "()Lcom/tendcloud/tenddata/TDGAAccount$AccountType;", "")]
		public global::TalkingGame.TDGAAccount.AccountType GetAccountType ()
		{
			// Uses id_getAccountType, which is declared further down. C# allows a static field to
			// be used before its declaration within the same class.
			if (id_getAccountType == IntPtr.Zero)
				id_getAccountType = JNIEnv.GetMethodID (class_ref, "getAccountType", "()Lcom/tendcloud/tenddata/TDGAAccount$AccountType;");
			// Wraps whatever constant the Java object currently holds, and a null Java result
			// becomes null.
			return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.AccountType> (JNIEnv.CallObjectMethod  (Handle, id_getAccountType), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getGender;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='getGender' and count(parameter)=0]"
		[Register ("getGender", "()Lcom/tendcloud/tenddata/TDGAAccount$Gender;", "")]
		public global::TalkingGame.TDGAAccount.Gender GetGender ()
		{
			if (id_getGender == IntPtr.Zero)
				id_getGender = JNIEnv.GetMethodID (class_ref, "getGender", "()Lcom/tendcloud/tenddata/TDGAAccount$Gender;");
			// Returns a Gender wrapper, comparable against Male, Female or Unknow with Equals.
			return global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount.Gender> (JNIEnv.CallObjectMethod  (Handle, id_getGender), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cache for getAccountType's method ID, used by GetAccountType above.
		/// </summary>
		static IntPtr id_getAccountType;
		static IntPtr id_setAccount_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='setAccount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAccount", "(Ljava/lang/String;)Lcom/tendcloud/tenddata/TDGAAccount;", "")]
		public static global::TalkingGame.TDGAAccount SetAccount (string p0)
		{
			// A static call made through class_ref with no instance, so it can be used before any
			// TDGAAccount wrapper exists.
			if (id_setAccount_Ljava_lang_String_ == IntPtr.Zero)
				id_setAccount_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setAccount", "(Ljava/lang/String;)Lcom/tendcloud/tenddata/TDGAAccount;");
			// The string p0 is copied into a local Java string that lives only for this call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// setAccount returns a TDGAAccount. GetObject takes over that returned reference, and
			// the wrapper is how callers get an instance to set up further.
			global::TalkingGame.TDGAAccount __ret = global::Java.Lang.Object.GetObject<global::TalkingGame.TDGAAccount> (JNIEnv.CallStaticObjectMethod  (class_ref, id_setAccount_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deletes only the argument string; the returned reference already belongs to the
			// wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_setAccountType_Lcom_tendcloud_tenddata_TDGAAccount_AccountType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='setAccountType' and count(parameter)=1 and parameter[1][@type='com.tendcloud.tenddata.TDGAAccount.AccountType']]"
		[Register ("setAccountType", "(Lcom/tendcloud/tenddata/TDGAAccount$AccountType;)V", "")]
		public void SetAccountType (global::TalkingGame.TDGAAccount.AccountType p0)
		{
			// Signature "(Lcom/tendcloud/tenddata/TDGAAccount$AccountType;)V" takes one
			// AccountType and returns nothing.
			if (id_setAccountType_Lcom_tendcloud_tenddata_TDGAAccount_AccountType_ == IntPtr.Zero)
				id_setAccountType_Lcom_tendcloud_tenddata_TDGAAccount_AccountType_ = JNIEnv.GetMethodID (class_ref, "setAccountType", "(Lcom/tendcloud/tenddata/TDGAAccount$AccountType;)V");
			// The JValue is built from the wrapper and carries its existing Java handle. No new
			// local reference is made, so none is deleted, unlike the string setters. Pass one of
			// the static AccountType properties or a result of AccountType.ValueOf.
			JNIEnv.CallVoidMethod (Handle, id_setAccountType_Lcom_tendcloud_tenddata_TDGAAccount_AccountType_, new JValue (p0));
		}

		static IntPtr id_setGender_Lcom_tendcloud_tenddata_TDGAAccount_Gender_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tendcloud.tenddata']/class[@name='TDGAAccount']/method[@name='setGender' and count(parameter)=1 and parameter[1][@type='com.tendcloud.tenddata.TDGAAccount.Gender']]"
		[Register ("setGender", "(Lcom/tendcloud/tenddata/TDGAAccount$Gender;)V", "")]
		public void SetGender (global::TalkingGame.TDGAAccount.Gender p0)
		{
			// Looked up against the outer class_ref, because setGender is a method of TDGAAccount
			// even though its argument is the nested Gender enum.
			if (id_setGender_Lcom_tendcloud_tenddata_TDGAAccount_Gender_ == IntPtr.Zero)
				id_setGender_Lcom_tendcloud_tenddata_TDGAAccount_Gender_ = JNIEnv.GetMethodID (class_ref, "setGender", "(Lcom/tendcloud/tenddata/TDGAAccount$Gender;)V");
			// Same pattern as SetAccountType, passing the Gender wrapper's handle through a
			// JValue. Pass Male, Female, Unknow or a result of Gender.ValueOf.
			JNIEnv.CallVoidMethod (Handle, id_setGender_Lcom_tendcloud_tenddata_TDGAAccount_Gender_, new JValue (p0));
		}

	}
}
