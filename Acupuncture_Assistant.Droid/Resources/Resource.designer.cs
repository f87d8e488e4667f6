// The resource ids the code uses, as the Android build generates them from Resources/ (the
// values are those aapt gives).
namespace Acupuncture_Assistant.Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int timerMessageTV = 0x7f050000;
            public const int timerOKBttn = 0x7f050001;
        }

        public partial class Layout
        {
            public const int Timer = 0x7f030000;
        }
    }
}
