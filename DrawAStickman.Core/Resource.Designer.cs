#pragma warning disable 1591

namespace DrawAStickman.Core {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
			
			// aapt resource value: 0x7f060000
			public static int textcolor = 2131099648;
		}
		
		public class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
			
			// aapt resource value: 0x7f020000
			public static int brownsquare = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int button_green = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int popup_presentpic = 2130837506;
		}
		
		public class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
			
			// aapt resource value: 0x7f070006
			public static int cancel = 2131165190;
			
			// aapt resource value: 0x7f070001
			public static int imageView1 = 2131165185;
			
			// aapt resource value: 0x7f070004
			public static int linearLayout1 = 2131165188;
			
			// aapt resource value: 0x7f070003
			public static int promoCode = 2131165187;
			
			// aapt resource value: 0x7f070005
			public static int submit = 2131165189;
			
			// aapt resource value: 0x7f070000
			public static int textView1 = 2131165184;
			
			// aapt resource value: 0x7f070002
			public static int textView2 = 2131165186;
		}
		
		public class Layout {
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			// aapt resource value: 0x7f030000
			public static int RedemptionLayout = 2130903040;
		}
		
		public class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
			
			// aapt resource value: 0x7f040000
			public static int cancel = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int promo_specialpackage = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int promo_usecode = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int submit = 2130968579;
		}
		
		public class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
			
			// aapt resource value: 0x7f050000
			public static int NoBorderTitleBar = 2131034112;
		}
	}
}
#pragma warning restore 1591
