// The resource ids of Resources/ (Resources/values/styles.xml, Resources/layout/Tabbar.xml, Toolbar.xml), as
// Xamarin.Android's build makes this class from them. Written by hand with the values aapt gives
// (aapt package -m with the layout file names in lower case, against Android's framework-res.apk).
namespace garleTix.Droid
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int Tabbar = 0x7f020000;
            public const int Toolbar = 0x7f020001;
        }

        public partial class Style
        {
            public const int MainTheme = 0x7f030000;
            public const int HitTheme = 0x7f030001;
            public const int PelmenexTheme = 0x7f030002;
            public const int MisabexTheme = 0x7f030003;
            public const int VelriLioTheme = 0x7f030004;
            public const int GalnomexTheme = 0x7f030005;
            public const int LanreniaTheme = 0x7f030006;
            public const int EasyTheme = 0x7f030007;
            public const int BelriroTheme = 0x7f030008;
            public const int EvmeTecTheme = 0x7f030009;
            public const int RalmevikTheme = 0x7f03000a;
            public const int DordeRenTheme = 0x7f03000b;
            public const int BrarilinTheme = 0x7f03000c;
            public const int TalveRaTheme = 0x7f03000d;
            public const int ElneriaTheme = 0x7f03000e;
            public const int MirorioTheme = 0x7f03000f;
            public const int JalvezoTheme = 0x7f030010;
        }
    }
}
