// Stand-in for the third-party controls' Android renderers: how the phone's screen shows them and
// how a touch reaches them.
using System.Collections.Generic;
using System.Text;
using Xamarin.Forms;

namespace AndroidStandIn
{
    public static partial class Screen
    {
        private static bool DumpControl(Element e, StringBuilder sb, int depth) => false;
    }

    public static partial class Touch
    {
        internal static bool IsRowOfControl(Element e) => false;

        internal static bool TapRowOfControl(Element row) => false;

        internal static bool TapControl(Element e) => false;

        internal static string PickControl(List<Element> elements, string name, string value) => null;
    }
}
