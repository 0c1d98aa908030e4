// Stand-in for the Android platform: Android.Resource, the platform's own resource ids that the app names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Color
        {
            public const int White = 0x0106000b;
        }

        public sealed class Drawable
        {
            public const int EditboxBackground = 0x0108002b;
            public const int EditboxBackgroundNormal = 0x0108002c;
            public const int EditboxDropdownDarkFrame = 0x0108002d;
            public const int EditText = 0x01080030;
        }

        public sealed class Id
        {
            public const int Content = 0x01020002;
        }

        public sealed class Layout
        {
            /// <summary>A single TextView (the inflater builds it without a layout file).</summary>
            public const int SelectDialogItem = 0x01090011;
        }
    }
}
