#pragma warning disable 1591

namespace NorvoNia {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public class Array {
			
			// aapt resource value: 0x7f020001
			public static int days = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int months = 2130837506;
			
			// aapt resource value: 0x7f020000
			public static int wheelDefaultItems = 2130837504;
			
			// aapt resource value: 0x7f020004
			public static int wheelDefaultItems2 = 2130837508;
			
			// aapt resource value: 0x7f020003
			public static int years = 2130837507;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010000
			public static int enableTrace = 2130771968;
			
			// aapt resource value: 0x7f01000b
			public static int fadingItems = 2130771979;
			
			// aapt resource value: 0x7f010004
			public static int horizontalSpaceBetweenWheels = 2130771972;
			
			// aapt resource value: 0x7f010006
			public static int isCurved = 2130771974;
			
			// aapt resource value: 0x7f01000a
			public static int itemAlign = 2130771978;
			
			// aapt resource value: 0x7f010010
			public static int itemAligns = 2130771984;
			
			// aapt resource value: 0x7f010011
			public static int itemHeights = 2130771985;
			
			// aapt resource value: 0x7f010009
			public static int itemTextSize = 2130771977;
			
			// aapt resource value: 0x7f01000f
			public static int itemWidths = 2130771983;
			
			// aapt resource value: 0x7f010001
			public static int itemsSource = 2130771969;
			
			// aapt resource value: 0x7f010002
			public static int selectedItem = 2130771970;
			
			// aapt resource value: 0x7f010008
			public static int selectedItemTextColor = 2130771976;
			
			// aapt resource value: 0x7f01000d
			public static int selectionLinesColor = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public static int selectionLinesThickness = 2130771982;
			
			// aapt resource value: 0x7f01000c
			public static int showSelectionLines = 2130771980;
			
			// aapt resource value: 0x7f010005
			public static int verticalSpaceBetweenItems = 2130771973;
			
			// aapt resource value: 0x7f010003
			public static int visibleItemCount = 2130771971;
			
			// aapt resource value: 0x7f010007
			public static int wp_itemTextColor = 2130771975;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f040000
			public static int center = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int left = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int right = 2130968578;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f030000
			public static int WheelsStyle = 2130903040;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x10100AF,0x7f010000,0x7f010001,0x7f010002,0x7f010003,0x7f010004,0x7f010005,0x7f010006,0x7f010007,0x7f010008,0x7f010009,0x7f01000a,0x7f01000b,0x7f01000c,0x7f01000d,0x7f01000e,0x7f01000f,0x7f010010,0x7f010011 }
			public static int[] Wheels = new int[] {
				16842927,
				2130771968,
				2130771969,
				2130771970,
				2130771971,
				2130771972,
				2130771973,
				2130771974,
				2130771975,
				2130771976,
				2130771977,
				2130771978,
				2130771979,
				2130771980,
				2130771981,
				2130771982,
				2130771983,
				2130771984,
				2130771985};
			
			// aapt resource value: 0
			public static int Wheels_android_gravity = 0;
			
			// aapt resource value: 1
			public static int Wheels_enableTrace = 1;
			
			// aapt resource value: 12
			public static int Wheels_fadingItems = 12;
			
			// aapt resource value: 5
			public static int Wheels_horizontalSpaceBetweenWheels = 5;
			
			// aapt resource value: 7
			public static int Wheels_isCurved = 7;
			
			// aapt resource value: 11
			public static int Wheels_itemAlign = 11;
			
			// aapt resource value: 17
			public static int Wheels_itemAligns = 17;
			
			// aapt resource value: 18
			public static int Wheels_itemHeights = 18;
			
			// aapt resource value: 10
			public static int Wheels_itemTextSize = 10;
			
			// aapt resource value: 16
			public static int Wheels_itemWidths = 16;
			
			// aapt resource value: 2
			public static int Wheels_itemsSource = 2;
			
			// aapt resource value: 3
			public static int Wheels_selectedItem = 3;
			
			// aapt resource value: 9
			public static int Wheels_selectedItemTextColor = 9;
			
			// aapt resource value: 14
			public static int Wheels_selectionLinesColor = 14;
			
			// aapt resource value: 15
			public static int Wheels_selectionLinesThickness = 15;
			
			// aapt resource value: 13
			public static int Wheels_showSelectionLines = 13;
			
			// aapt resource value: 6
			public static int Wheels_verticalSpaceBetweenItems = 6;
			
			// aapt resource value: 4
			public static int Wheels_visibleItemCount = 4;
			
			// aapt resource value: 8
			public static int Wheels_wp_itemTextColor = 8;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
