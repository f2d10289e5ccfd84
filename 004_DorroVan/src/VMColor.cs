/*
 * Holds an RGBA colour with a lookup name and offers a palette of named colours as static
 * properties. Each palette property is expression-bodied, so every read builds a new instance. A
 * caller can change the returned object's fields without affecting what other callers get from the
 * same property.
 */
namespace DorroVan
{
    public class VMColor
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int A { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Stores the four components and the name exactly as given, with no range check. The
        /// palette below passes components between 0 and 255.
        /// </summary>
        public VMColor(int r, int g, int b, int a, string name)
        {
            R = r;
            G = g;
            B = b;
            A = a;
            Name = name;
        }

        /// <summary>
        /// Two reads of the same property give two distinct objects. VMColor declares no equality
        /// override, so comparing them with == compares references and is false. Compare the R, G,
        /// B, A fields or the Name instead.
        /// </summary>
        public static VMColor CABackgroundColor => new VMColor(247, 247, 248, 255, "ca_background_color");
        public static VMColor CAMainDarkGreen => new VMColor(0, 150, 94, 255, "ca_main_dark_green");
        /// <summary>
        /// The action bar's colour.
        /// </summary>
        public static VMColor DrateTor => CAMainDarkGreen;
        public static VMColor CAMainDarkGreenSelected => new VMColor(65, 188, 139, 255, "ca_dark_green_selected");
        public static VMColor CALightGreen => new VMColor(136, 192, 87, 255, "ca_light_green");
        public static VMColor CAChartGreen => new VMColor(174, 210, 107, 255, "ca_chart_green");
        public static VMColor CADryGreen => new VMColor(227, 239, 237, 255, "ca_dry_green");
        public static VMColor CALineChartPlaceholder => new VMColor(217, 231, 155, 255, "ca_line_chart_placeholder");
        public static VMColor CALineChartBar => new VMColor(160, 194, 5, 255, "ca_line_chart_bar");

        public static VMColor CAMidGray => new VMColor(172, 172, 172, 255, "ca_light_gray");
        public static VMColor CALightGray => new VMColor(219, 217, 217, 255, "ca_light_gray");

        public static VMColor CAOrange => new VMColor(223, 108, 0, 255, "ca_orange");

        public static VMColor CAChartOrange => new VMColor(254, 200, 120, 255, "ca_chart_orange");

        public static VMColor CADarkGray => new VMColor(89, 95, 111, 255, "ca_dark_gray");

        public static VMColor CABannerGreen => new VMColor(136, 192, 87, 255, "ca_banner_green");
        public static VMColor CABannerRed => new VMColor(255, 0, 0, 255, "ca_banner_red");

        public static VMColor TorvaBexListClick => new VMColor(214, 245, 214, 1, "ca_list_click");
        public static VMColor TorvaBexListPending => new VMColor(239, 239, 239, 1, "ca_list_pending");

        public static VMColor Red => new VMColor(255, 0, 0, 255, "red");
        public static VMColor Green => new VMColor(0, 255, 0, 255, "green");
        public static VMColor Blue => new VMColor(0, 0, 255, 255, "blue");
        public static VMColor Grey => new VMColor(183, 183, 183, 255, "grey");
        public static VMColor Yellow => new VMColor(255, 255, 0, 255, "yellow");
        public static VMColor Black => new VMColor(0, 0, 0, 255, "black");
        public static VMColor White => new VMColor(255, 255, 255, 255, "white");
        /// <summary>
        /// This is the only palette entry with alpha 0. Its RGB values are the same as Black's.
        /// </summary>
        public static VMColor Transparent => new VMColor(0, 0, 0, 0, "transparent");

    }
}
