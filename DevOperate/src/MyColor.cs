/*
 * Wraps a System.Drawing.Color in a value type that also caches hue, saturation and lightness, and
 * offers ways to build, combine, convert and name colours. Each way of building or replacing the
 * colour either goes through Color.FromArgb or takes a ready Color, and then calls RGBToHSV, so
 * the cached numbers follow the new colour. Mix and the + and * operators work out channels as
 * ints, pass them through Pinpai.BoundIn and build a fresh value through FromARGB or the
 * constructor. Text comes in through Parse, which reads pipe-separated numbers, and through
 * FromString, which maps a colour name onto one of the static named properties, and each has its
 * own fallback. Implicit conversions run both ways to Color, and == compares packed ARGB ints.
 */
using System;
using System.Drawing;

namespace DevOperate
{
    /// <summary>
    /// Value type pairing a System.Drawing.Color with cached hue, saturation and brightness. Every
    /// constructor and FromArgb overload sets BaseColor first and then calls RGBToHSV, so after any
    /// of them H, S and V match the channels. default(MyColor) and new MyColor() run no constructor
    /// body. BaseColor is then Color.Empty, every channel reads 0, H, S and V are 0, and ToArgb
    /// gives 0.
    /// </summary>
    public struct MyColor
    {
        /// <summary>
        /// Only the constructors and the FromArgb instance overloads assign this field, and each
        /// replaces the whole colour. A Color handed to the Color constructor is stored as given,
        /// so Transparent keeps the name Color.Transparent here. ToArgb, the channel getters and
        /// ToString ignore that name, and the conversion back to Color drops it.
        /// </summary>
        private Color BaseColor;
        /// <summary>
        /// H, S and V are copies taken by RGBToHSV. Writing them through the setters changes only
        /// these fields. A, R, G, B, ToArgb, ==, ToString and the Color conversion all still read
        /// BaseColor.
        /// </summary>
        private float m_h;
        private float m_s;
        private float m_v;
        /// <summary>
        /// Hue in degrees after RGBToHSV, measured round the colour wheel from red: 255,0,0 gives
        /// 0, 0,255,0 gives 120 and 0,0,255 gives 240. The setter has no range check, so 400 or -5
        /// are stored as written and change nothing else.
        /// </summary>
        public float H
        {
            get
            {
                return this.m_h;
            }
            set
            {
                // RGBToHSV assigns through this setter, so any logic placed here also runs inside
                // every constructor and every FromArgb call.
                this.m_h = value;
            }
        }
        /// <summary>
        /// S works out to 1 for every non-grey colour that has a channel at 0 or at 255. With min 0
        /// the lightness is max / 2, at most 0.5, and S = max / max. With max 1 the lightness is
        /// above 0.5 and S = (1 - min) / (2 - 1 - min). So Snow, 255,250,250, has S 1.
        /// </summary>
        public float S
        {
            get
            {
                return this.m_s;
            }
            set
            {
                // Stores only the cache. The next constructor or FromArgb call replaces it with
                // the computed saturation.
                this.m_s = value;
            }
        }
        /// <summary>
        /// Lightness in 0..1, halfway between the largest and smallest channel. Gray 128,128,128
        /// gives 128 / 255, about 0.502, while pure red gives (255 + 0) / 510 = 0.5, just below it.
        /// </summary>
        public float V
        {
            get
            {
                return this.m_v;
            }
            set
            {
                this.m_v = value;
            }
        }
        /// <summary>
        /// A, R, G and B are read-only views of BaseColor, each in 0..255. Only the FromArgb
        /// instance methods change them, and those replace the whole colour at once.
        /// </summary>
        public int A
        {
            // Widened from the byte held in BaseColor, so it can never leave 0..255. It reads 255
            // for everything built by the three-number forms and 0 for Transparent.
            get
            {
                return this.BaseColor.A;
            }
        }
        /// <summary>
        /// R, G and B read the same way. For MyColor.Orange they give 255, 165 and 0.
        /// </summary>
        public int R
        {
            get
            {
                return this.BaseColor.R;
            }
        }
        public int G
        {
            get
            {
                return this.BaseColor.G;
            }
        }
        public int B
        {
            get
            {
                return this.BaseColor.B;
            }
        }


        // 基本构造函数
        public MyColor(Color val)
            : this()
        {
            // The ": this()" on each constructor zero-fills every field first. A struct
            // constructor must have all fields assigned before it calls an instance member, and
            // RGBToHSV writes through the H, S and V setters. Without it these constructors do not
            // compile.
            this.BaseColor = val;
            // Runs after BaseColor is set so the cached H, S and V describe the new colour. In the
            // other order they would be computed from the zero-filled Color.Empty and stay at 0.
            this.RGBToHSV();
        }
        /// <summary>
        /// Color.FromArgb with three components sets alpha to 255, so this always gives an opaque
        /// colour. Each component must lie in 0..255, or Color.FromArgb throws ArgumentException.
        /// Nothing here bounds them.
        /// </summary>
        public MyColor(int R, int G, int B)
            : this()
        {
            // Example: new MyColor(255, 128, 0) gives A 255, R 255, G 128, B 0. Hue is 60 * 128 /
            // 255, about 30.1, S is 1 and V is 0.5.
            this.BaseColor = Color.FromArgb(R, G, B);
            this.RGBToHSV();
        }
        /// <summary>
        /// Alpha comes first. The same 0..255 rule applies to all four components.
        /// </summary>
        public MyColor(int A, int R, int G, int B)
            : this()
        {
            // An out-of-range part stops construction inside Color.FromArgb. new MyColor(256, 0,
            // 0, 0) throws there before RGBToHSV runs, so no value is produced.
            this.BaseColor = Color.FromArgb(A, R, G, B);
            this.RGBToHSV();
        }
        /// <summary>
        /// Takes a packed 32-bit value with alpha in the top byte. 0xFF0000 has alpha 0 and is
        /// fully transparent red, while unchecked((int)0xFFFF0000) is opaque red. Every int is
        /// accepted.
        /// </summary>
        public MyColor(int argb)
            : this()
        {
            // The int splits into bytes from the top down as A, R, G, B.
            // unchecked((int)0x80102030) gives A 128, R 16, G 32, B 48.
            this.BaseColor = Color.FromArgb(argb);
            this.RGBToHSV();
        }


        // 基本函数
        #region 
        public int ToArgb()
        {
            // Packs A, R, G and B into one int with alpha in the top byte. Equality rests on this
            // value alone.
            return this.BaseColor.ToArgb();
        }
        /// <summary>
        /// These overloads change this value in place. Called on a copy, such as a struct read from
        /// a property, a list indexer or a readonly field, they change only the copy, and the
        /// original keeps its colour. Components follow the same 0..255 rule as the constructors.
        /// </summary>
        public void FromArgb(int A, int R, int G, int B)
        {
            // If Color.FromArgb throws, the assignment does not happen and RGBToHSV is not
            // reached, so this value keeps its old colour and cache.
            this.BaseColor = Color.FromArgb(A, R, G, B);
            this.RGBToHSV();
        }
        /// <summary>
        /// Alpha becomes 255 whatever it was before. Calling this on a colour with A 100 leaves it
        /// opaque.
        /// </summary>
        public void FromArgb(int R, int G, int B)
        {
            this.BaseColor = Color.FromArgb(R, G, B);
            this.RGBToHSV();
        }
        public void FromArgb(int argb)
        {
            // Alpha is replaced too. An argb whose top byte is 0 leaves the colour fully
            // transparent, whatever its red, green and blue.
            this.BaseColor = Color.FromArgb(argb);
            this.RGBToHSV();
        }
        /// <summary>
        /// Adds the two colours channel by channel, alpha included. Each sum can reach 510 (255 +
        /// 255), above the 0..255 that Color.FromArgb accepts. So every sum passes through
        /// Pinpai.BoundIn with limits 0 and 255 before the colour is built. Gives the same result
        /// as the + operator.
        /// </summary>
        public static MyColor Mix(MyColor col1, MyColor col2)
        {
            // Example: opaque 200,100,0 plus opaque 100,100,50 gives raw sums A 510, R 300, G 200,
            // B 50. G and B are already in range, and A and R reach BoundIn above 255. Because
            // alpha adds as well, two colours with A 100 each give A 200.
            return new MyColor(
                Pinpai.BoundIn(col1.A + col2.A, 0, 255),
                Pinpai.BoundIn(col1.R + col2.R, 0, 255),
                Pinpai.BoundIn(col1.G + col2.G, 0, 255),
                Pinpai.BoundIn(col1.B + col2.B, 0, 255));
        }


        #endregion

        // 运算符
        #region
        public static implicit operator MyColor(Color col)
        {
            // Builds a new value through the Color constructor, so H, S and V are filled in from
            // the incoming colour.
            return new MyColor(col);
        }
        /// <summary>
        /// Rebuilds from the four numbers through Color.FromArgb, so the result never carries a
        /// known colour name. Converting Color.Red in and back out gives a Color with the same
        /// ToArgb. Color's own == still reports it unequal to Color.Red, because that comparison
        /// also looks at the name.
        /// </summary>
        public static implicit operator Color(MyColor col)
        {
            return Color.FromArgb(col.A, col.R, col.G, col.B);
        }
        /// <summary>
        /// Equal when the packed ARGB values match. H, S and V play no part, so two values whose H
        /// was set differently still compare equal. Alpha does count: opaque red and red with A =
        /// 128 are unequal.
        /// </summary>
        public static bool operator ==(MyColor p1, MyColor p2)
        {
            // Example: MyColor.Aqua == MyColor.Cyan is true. So is MyColor.Red == new
            // MyColor(Color.Red), because the name that Color.Red carries is not part of ToArgb.
            return (p1.ToArgb() == p2.ToArgb());
        }
        public static bool operator !=(MyColor p1, MyColor p2)
        {
            // Kept as the exact negation of ==, so both read only the packed ARGB value.
            return p1.ToArgb() != p2.ToArgb();
        }
        /// <summary>
        /// Multiplies all four channels by the factor, alpha included. A factor of 0.5 on an opaque
        /// colour halves R, G and B and also gives A = 127. The cast to int drops the fraction
        /// toward zero: 255 * 0.5 = 127.5 becomes 127, and 101 * 0.5 = 50.5 becomes 50. A factor
        /// above 1 or below 0 yields products outside 0..255. These go through Pinpai.BoundIn with
        /// those limits before reaching Color.FromArgb.
        /// </summary>
        public static MyColor operator*(MyColor p1, float Brightness) // 亮度
        {
            // Example: opaque 200,100,50 times 0.5 gives products 127.5, 100, 50 and 25, which
            // truncate to A 127, R 100, G 50, B 25. A factor of 1 keeps every channel, and 0 gives
            // all four at 0, which is transparent black. Only the MyColor * float order is
            // declared, so float * MyColor does not compile.
            return MyColor.FromARGB(Pinpai.BoundIn((int)(p1.A * Brightness), 0, 255), Pinpai.BoundIn((int)(p1.R * Brightness), 0, 255), Pinpai.BoundIn((int)(p1.G * Brightness), 0, 255), Pinpai.BoundIn((int)(p1.B * Brightness), 0, 255));
        }
        /// <summary>
        /// Same channel-wise sum as Mix, alpha included. Sums up to 510 pass through Pinpai.BoundIn
        /// with limits 0 and 255.
        /// </summary>
        public static MyColor operator+(MyColor p1, MyColor p2)
        {
            // Example: opaque Red plus opaque Blue gives raw sums A 510, R 255, G 0, B 255. The
            // colour sums are already in range and give the channels of Magenta, while alpha
            // reaches BoundIn at 510.
            return MyColor.FromARGB(Pinpai.BoundIn(p1.A + p2.A, 0, 255), Pinpai.BoundIn(p1.R + p2.R, 0, 255), Pinpai.BoundIn(p1.G + p2.G, 0, 255), Pinpai.BoundIn(p1.B + p2.B, 0, 255));
        }
        #endregion

        // 其他操作
        #region
        private void RGBToHSV()
        {
            // Color.GetHue returns degrees in [0, 360), while GetSaturation and GetBrightness
            // return 0..1. Alpha enters none of them. Greys, including black and white, give hue 0
            // and saturation 0.
            this.H = this.BaseColor.GetHue();
            // Saturation follows the lightness-based rule: 0 when all channels match, else (max -
            // min) / (max + min) when lightness is at most 0.5, and (max - min) / (2 - max - min)
            // above it, with channels scaled to 0..1.
            this.S = this.BaseColor.GetSaturation();
            // GetBrightness is (max + min) / 2 of the channels scaled to 0..1. Pure red 255,0,0
            // therefore gives V = 0.5, and only white reaches 1.
            this.V = this.BaseColor.GetBrightness();
        }
        public void HSVToRGB()
        {

        }
        /// <summary>
        /// Example: MyColor.Transparent prints "Color [A=0, R=255, G=255, B=255]" even though its
        /// BaseColor is the named Color.Transparent.
        /// </summary>
        public override string ToString()
        {
            // Always prints the four numbers and never a colour name. The layout matches the one
            // Color.ToString uses for unnamed colours.
            return String.Format("Color [A={0}, R={1}, G={2}, B={3}]", this.A, this.R, this.G, this.B);
        }
        /// <summary>
        /// Reads "r|g|b" or "a|r|g|b". Three parts give an opaque colour: "10|20|30" yields A 255,
        /// R 10, G 20, B 30. Four parts put alpha first: "128|10|20|30" yields A 128. Any other
        /// part count returns White, including text with no '|' at all. str must not be null,
        /// because Split is called on it directly.
        /// </summary>
        public static MyColor Parse(string str)
        {
            // Split keeps empty parts, so a trailing or doubled '|' changes the count. "1|2|3|"
            // has four parts and takes the alpha-first branch, with "1" read as alpha.
            string[] colorStrs = str.Split('|');
            // The length is checked before any element is read, so no branch indexes past the
            // array. A non-null string always splits into at least one part: "" gives one empty
            // part and falls through to White.
            if (colorStrs.Length == 3)
            {
                // Parsed numbers reach Color.FromArgb without bounds. Any of them outside 0..255
                // throws ArgumentException there rather than falling back to White.
                return MyColor.FromARGB(
                    Pinpai.ConvertTo_Int(colorStrs[0]),
                    Pinpai.ConvertTo_Int(colorStrs[1]),
                    Pinpai.ConvertTo_Int(colorStrs[2])
                    );
            }
            else if (colorStrs.Length == 4)
            {
                // Four parts: the first is alpha, then red, green and blue, the same order as the
                // four-argument FromARGB.
                return MyColor.FromARGB(
                    Pinpai.ConvertTo_Int(colorStrs[0]),
                    Pinpai.ConvertTo_Int(colorStrs[1]),
                    Pinpai.ConvertTo_Int(colorStrs[2]),
                    Pinpai.ConvertTo_Int(colorStrs[3])
                    );
            }
            else
                return MyColor.White;
        }
        #endregion

        // 创建
        #region
        public static MyColor FromARGB(int r, int g, int b)
        {
            // Despite the name, this overload takes only red, green and blue and fixes alpha at
            // 255.
            int a = 255;
            // Goes through the four-argument constructor with an explicit 255. The three-argument
            // constructor would give the same opaque result.
            return new MyColor(a, r, g, b);
        }
        /// <summary>
        /// Alpha first, then red, green and blue. Mind the overloads: FromARGB(255, 0, 0) is opaque
        /// red, FromARGB(255, 0, 0, 0) is opaque black, and FromARGB(0, 255, 0, 0) is fully
        /// transparent red.
        /// </summary>
        public static MyColor FromARGB(int a, int r, int g, int b)
        {
            return new MyColor(a, r, g, b);

        }
        /// <summary>
        /// Keeps the red, green and blue of Basecolor and replaces only its alpha, which must be in
        /// 0..255. H, S and V are recomputed, and since alpha does not enter them they equal those
        /// of Basecolor.
        /// </summary>
        public static MyColor FromARGB(int a, MyColor Basecolor)
        {
            // Example: FromARGB(128, MyColor.Red) gives A 128, R 255, G 0, B 0, which is unequal
            // to Red under == because alpha differs. Basecolor's own alpha is dropped, so
            // FromARGB(255, MyColor.Transparent) gives opaque white.
            MyColor col = new MyColor(a, Basecolor.R, Basecolor.G, Basecolor.B);
            return col;
        }
        #endregion

        /// <summary>
        /// Each named property builds a new value on every read. All but Transparent are opaque,
        /// through FromARGB with alpha 255. FromString maps lower-case names to these properties. A property added here is
        /// reachable by name only once a matching case is added there.
        /// </summary>
        public static MyColor AliceBlue
        {
            get
            {
                // Blue at 255 gives S 1. Hue is 60 * (4 + (240 - 248) / 15) = 208 and V is (255 +
                // 240) / 510, about 0.971.
                return MyColor.FromARGB(240, 248, 255);
            }
        }
        public static MyColor AntiqueWhite
        {
            get
            {
                // No channel reaches 0 or 255, so S comes from the upper formula: lightness 465 /
                // 510 is about 0.912, and S = 35 / (510 - 465), about 0.778. Hue is 60 * (235 -
                // 215) / 35, about 34.3.
                return MyColor.FromARGB(250, 235, 215);
            }
        }
        /// <summary>
        /// Aqua and Cyan hold identical channels, as do Fuchsia and Magenta, so each pair compares
        /// equal with ==.
        /// </summary>
        public static MyColor Aqua
        {
            get
            {
                return MyColor.FromARGB(0, 255, 255);
            }
        }
        public static MyColor Aquamarine
        {
            get
            {
                // Green is the largest channel, so hue is 60 * (2 + (212 - 127) / 128), about
                // 159.8. Green at 255 gives S 1.
                return MyColor.FromARGB(127, 255, 212);
            }
        }
        public static MyColor Azure
        {
            get
            {
                // Green and blue tie at 255 above red's 240, giving hue 60 * (2 + 15 / 15) = 180
                // and S 1.
                return MyColor.FromARGB(240, 255, 255);
            }
        }
        public static MyColor Beige
        {
            get
            {
                // Red and green tie at 245 over blue's 220, giving hue 60. S = 25 / (510 - 465),
                // about 0.556.
                return MyColor.FromARGB(245, 245, 220);
            }
        }
        public static MyColor Bisque
        {
            get
            {
                return MyColor.FromARGB(255, 228, 196);
            }
        }
        public static MyColor Black
        {
            get
            {
                // Alpha is 255, so ToArgb is -16777216 (0xFF000000 read as a signed int) and Black
                // is unequal to default(MyColor), whose ToArgb is 0. H, S and V are all 0.
                return MyColor.FromARGB(0, 0, 0);
            }
        }
        public static MyColor BlanchedAlmond
        {
            get
            {
                return MyColor.FromARGB(255, 235, 205);
            }
        }
        public static MyColor Blue
        {
            get
            {
                // H 240, S 1, V 0.5.
                return MyColor.FromARGB(0, 0, 255);
            }
        }
        public static MyColor BlueViolet
        {
            get
            {
                // Blue leads, so hue is 60 * (4 + (138 - 43) / 183), about 271.1.
                return MyColor.FromARGB(138, 43, 226);
            }
        }
        public static MyColor Brown
        {
            get
            {
                // Red leads and green equals blue, so hue is 0. S = 123 / 207, about 0.594, and V
                // = 207 / 510, about 0.406.
                return MyColor.FromARGB(165, 42, 42);
            }
        }
        public static MyColor BurlyWood
        {
            get
            {
                return MyColor.FromARGB(222, 184, 135);
            }
        }
        public static MyColor CadetBlue
        {
            get
            {
                return MyColor.FromARGB(95, 158, 160);
            }
        }
        public static MyColor Chartreuse
        {
            get
            {
                return MyColor.FromARGB(127, 255, 0);
            }
        }
        public static MyColor Chocolate
        {
            get
            {
                // Hue is 60 * (105 - 30) / 180 = 25. Lightness 240 / 510 is under 0.5, so S = 180
                // / 240 = 0.75.
                return MyColor.FromARGB(210, 105, 30);
            }
        }
        public static MyColor Coral
        {
            get
            {
                return MyColor.FromARGB(255, 127, 80);
            }
        }
        public static MyColor CornflowerBlue
        {
            get
            {
                return MyColor.FromARGB(100, 149, 237);
            }
        }
        public static MyColor Cornsilk
        {
            get
            {
                return MyColor.FromARGB(255, 248, 220);
            }
        }
        public static MyColor Crimson
        {
            get
            {
                // Blue above green makes the raw hue 60 * (20 - 60) / 200 = -12, which GetHue
                // wraps by adding 360, giving 348.
                return MyColor.FromARGB(220, 20, 60);
            }
        }
        public static MyColor Cyan
        {
            get
            {
                return MyColor.FromARGB(0, 255, 255);
            }
        }
        public static MyColor DarkBlue
        {
            get
            {
                // H 240 and S 1, with V 139 / 510, about 0.273.
                return MyColor.FromARGB(0, 0, 139);
            }
        }
        public static MyColor DarkCyan
        {
            get
            {
                return MyColor.FromARGB(0, 139, 139);
            }
        }
        public static MyColor DarkGoldenrod
        {
            get
            {
                return MyColor.FromARGB(184, 134, 11);
            }
        }
        public static MyColor DarkGray
        {
            get
            {
                // Each channel at 169 gives S 0 and V about 0.663, above Gray's 0.502, so on V
                // DarkGray is the lighter of the two.
                return MyColor.FromARGB(169, 169, 169);
            }
        }
        public static MyColor DarkGreen
        {
            get
            {
                // H 120, S 1, V 100 / 510, about 0.196.
                return MyColor.FromARGB(0, 100, 0);
            }
        }
        public static MyColor DarkKhaki
        {
            get
            {
                return MyColor.FromARGB(189, 183, 107);
            }
        }
        public static MyColor DarkMagenta
        {
            get
            {
                return MyColor.FromARGB(139, 0, 139);
            }
        }
        public static MyColor DarkOliveGreen
        {
            get
            {
                return MyColor.FromARGB(85, 107, 47);
            }
        }
        public static MyColor DarkOrange
        {
            get
            {
                return MyColor.FromARGB(255, 140, 0);
            }
        }
        public static MyColor DarkOrchid
        {
            get
            {
                return MyColor.FromARGB(153, 50, 204);
            }
        }
        public static MyColor DarkRed
        {
            get
            {
                return MyColor.FromARGB(139, 0, 0);
            }
        }
        public static MyColor DarkSalmon
        {
            get
            {
                return MyColor.FromARGB(233, 150, 122);
            }
        }
        public static MyColor DarkSeaGreen
        {
            get
            {
                return MyColor.FromARGB(143, 188, 143);
            }
        }
        public static MyColor DarkSlateBlue
        {
            get
            {
                return MyColor.FromARGB(72, 61, 139);
            }
        }
        public static MyColor DarkSlateGray
        {
            get
            {
                return MyColor.FromARGB(45, 79, 79);
            }
        }
        public static MyColor DarkTurquoise
        {
            get
            {
                return MyColor.FromARGB(0, 206, 209);
            }
        }
        public static MyColor DarkViolet
        {
            get
            {
                return MyColor.FromARGB(148, 0, 211);
            }
        }
        public static MyColor DeepPink
        {
            get
            {
                return MyColor.FromARGB(255, 20, 147);
            }
        }
        public static MyColor DeepSkyBlue
        {
            get
            {
                return MyColor.FromARGB(0, 191, 255);
            }
        }
        public static MyColor DimGray
        {
            get
            {
                // Grey at 105: S 0, V about 0.412.
                return MyColor.FromARGB(105, 105, 105);
            }
        }
        public static MyColor DodgerBlue
        {
            get
            {
                // Blue leads, so hue is 60 * (4 + (30 - 144) / 225), about 209.6, and blue at 255
                // gives S 1.
                return MyColor.FromARGB(30, 144, 255);
            }
        }
        public static MyColor Firebrick
        {
            get
            {
                return MyColor.FromARGB(178, 34, 34);
            }
        }
        public static MyColor FloralWhite
        {
            get
            {
                return MyColor.FromARGB(255, 250, 240);
            }
        }
        public static MyColor ForestGreen
        {
            get
            {
                // Hue 120. S = 105 / 173, about 0.607, and V = 173 / 510, about 0.339.
                return MyColor.FromARGB(34, 139, 34);
            }
        }
        public static MyColor Fuchsia
        {
            get
            {
                // H 300, S 1, V 0.5. It has the same channels as Magenta, and Red + Blue gives
                // these colour channels too.
                return MyColor.FromARGB(255, 0, 255);
            }
        }
        public static MyColor Gainsboro
        {
            get
            {
                return MyColor.FromARGB(220, 220, 220);
            }
        }
        public static MyColor GhostWhite
        {
            get
            {
                return MyColor.FromARGB(248, 248, 255);
            }
        }
        public static MyColor Gold
        {
            get
            {
                // Hue is 60 * 215 / 255, about 50.6. A channel at 0 gives S 1.
                return MyColor.FromARGB(255, 215, 0);
            }
        }
        public static MyColor Goldenrod
        {
            get
            {
                return MyColor.FromARGB(218, 165, 32);
            }
        }
        public static MyColor Gray
        {
            get
            {
                // S 0 and V about 0.502. FromString accepts only the spelling "gray"; "grey" gets
                // the caller's default.
                return MyColor.FromARGB(128, 128, 128);
            }
        }
        public static MyColor Green
        {
            get
            {
                // A half-strength green that is not Lime: H 120, S 1 and V 128 / 510, about 0.251.
                return MyColor.FromARGB(0, 128, 0);
            }
        }
        public static MyColor GreenYellow
        {
            get
            {
                return MyColor.FromARGB(173, 255, 47);
            }
        }
        public static MyColor Honeydew
        {
            get
            {
                return MyColor.FromARGB(240, 255, 240);
            }
        }
        public static MyColor HotPink
        {
            get
            {
                // Hue is 60 * (105 - 180) / 150 = -30, wrapped to 330.
                return MyColor.FromARGB(255, 105, 180);
            }
        }
        public static MyColor IndianRed
        {
            get
            {
                return MyColor.FromARGB(205, 92, 92);
            }
        }
        public static MyColor Indigo
        {
            get
            {
                return MyColor.FromARGB(75, 0, 130);
            }
        }
        public static MyColor Ivory
        {
            get
            {
                return MyColor.FromARGB(255, 255, 240);
            }
        }
        public static MyColor Khaki
        {
            get
            {
                // Hue is 60 * (230 - 140) / 100 = 54. Lightness 380 / 510 is over 0.5, so S = 100
                // / 130, about 0.769.
                return MyColor.FromARGB(240, 230, 140);
            }
        }
        public static MyColor Lavender
        {
            get
            {
                // Red equals green under blue, so hue is 60 * (4 + 0) = 240. S = 20 / (510 - 480),
                // about 0.667.
                return MyColor.FromARGB(230, 230, 250);
            }
        }
        public static MyColor LavenderBlush
        {
            get
            {
                return MyColor.FromARGB(255, 240, 245);
            }
        }
        public static MyColor LawnGreen
        {
            get
            {
                return MyColor.FromARGB(124, 252, 0);
            }
        }
        public static MyColor LemonChiffon
        {
            get
            {
                return MyColor.FromARGB(255, 250, 205);
            }
        }
        public static MyColor LightBlue
        {
            get
            {
                return MyColor.FromARGB(173, 216, 230);
            }
        }
        public static MyColor LightCoral
        {
            get
            {
                return MyColor.FromARGB(240, 128, 128);
            }
        }
        public static MyColor LightCyan
        {
            get
            {
                return MyColor.FromARGB(255, 255, 240);
            }
        }
        public static MyColor LightGoldenrodYellow
        {
            get
            {
                return MyColor.FromARGB(250, 250, 210);
            }
        }
        public static MyColor LightGray
        {
            get
            {
                return MyColor.FromARGB(211, 211, 211);
            }
        }
        public static MyColor LightGreen
        {
            get
            {
                return MyColor.FromARGB(144, 238, 144);
            }
        }
        public static MyColor LightPink
        {
            get
            {
                return MyColor.FromARGB(255, 182, 193);
            }
        }
        public static MyColor LightSalmon
        {
            get
            {
                return MyColor.FromARGB(255, 160, 122);
            }
        }
        public static MyColor LightSeaGreen
        {
            get
            {
                return MyColor.FromARGB(32, 178, 170);
            }
        }
        public static MyColor LightSkyBlue
        {
            get
            {
                return MyColor.FromARGB(135, 206, 250);
            }
        }
        public static MyColor LightSlateGray
        {
            get
            {
                return MyColor.FromARGB(119, 136, 153);
            }
        }
        public static MyColor LightSteelBlue
        {
            get
            {
                return MyColor.FromARGB(176, 196, 222);
            }
        }
        public static MyColor LightYellow
        {
            get
            {
                return MyColor.FromARGB(255, 255, 224);
            }
        }
        public static MyColor Lime
        {
            get
            {
                // Full-strength green: H 120, S 1, V 0.5.
                return MyColor.FromARGB(0, 255, 0);
            }
        }
        public static MyColor LimeGreen
        {
            get
            {
                // Lightness is exactly 255 / 510 = 0.5, which takes the lower formula: S = 155 /
                // 255, about 0.608, with hue 120.
                return MyColor.FromARGB(50, 205, 50);
            }
        }
        public static MyColor Linen
        {
            get
            {
                return MyColor.FromARGB(250, 240, 230);
            }
        }
        public static MyColor Magenta
        {
            get
            {
                // Same channels as Fuchsia, so the values that FromString returns for "fuchsia"
                // and "magenta" compare equal.
                return MyColor.FromARGB(255, 0, 255);
            }
        }
        public static MyColor Maroon
        {
            get
            {
                // Half-strength red: H 0, S 1, V about 0.251.
                return MyColor.FromARGB(128, 0, 0);
            }
        }
        public static MyColor MediumAquamarine
        {
            get
            {
                return MyColor.FromARGB(102, 205, 170);
            }
        }
        public static MyColor MediumBlue
        {
            get
            {
                return MyColor.FromARGB(0, 0, 205);
            }
        }
        public static MyColor MediumOrchid
        {
            get
            {
                return MyColor.FromARGB(186, 85, 211);
            }
        }
        public static MyColor MediumPurple
        {
            get
            {
                return MyColor.FromARGB(147, 112, 219);
            }
        }
        public static MyColor MediumSeaGreen
        {
            get
            {
                return MyColor.FromARGB(60, 179, 113);
            }
        }
        public static MyColor MediumSlateBlue
        {
            get
            {
                return MyColor.FromARGB(123, 104, 238);
            }
        }
        public static MyColor MediumSpringGreen
        {
            get
            {
                return MyColor.FromARGB(0, 250, 154);
            }
        }
        public static MyColor MediumTurquoise
        {
            get
            {
                return MyColor.FromARGB(72, 209, 204);
            }
        }
        public static MyColor MediumVioletRed
        {
            get
            {
                return MyColor.FromARGB(199, 21, 133);
            }
        }
        public static MyColor MidnightBlue
        {
            get
            {
                return MyColor.FromARGB(25, 25, 112);
            }
        }
        public static MyColor MintCream
        {
            get
            {
                return MyColor.FromARGB(245, 255, 250);
            }
        }
        public static MyColor MistyRose
        {
            get
            {
                return MyColor.FromARGB(255, 228, 225);
            }
        }
        public static MyColor Moccasin
        {
            get
            {
                return MyColor.FromARGB(255, 228, 181);
            }
        }
        public static MyColor NavajoWhite
        {
            get
            {
                return MyColor.FromARGB(255, 222, 173);
            }
        }
        public static MyColor Navy
        {
            get
            {
                // Half-strength blue: H 240, S 1, V about 0.251.
                return MyColor.FromARGB(0, 0, 128);
            }
        }
        public static MyColor OldLace
        {
            get
            {
                return MyColor.FromARGB(253, 245, 230);
            }
        }
        public static MyColor Olive
        {
            get
            {
                return MyColor.FromARGB(128, 128, 0);
            }
        }
        public static MyColor OliveDrab
        {
            get
            {
                return MyColor.FromARGB(107, 142, 35);
            }
        }
        public static MyColor Orange
        {
            get
            {
                // Hue is 60 * 165 / 255, about 38.8, with S 1 and V 0.5.
                return MyColor.FromARGB(255, 165, 0);
            }
        }
        public static MyColor OrangeRed
        {
            get
            {
                return MyColor.FromARGB(255, 69, 0);
            }
        }
        public static MyColor Orchid
        {
            get
            {
                return MyColor.FromARGB(218, 112, 214);
            }
        }
        public static MyColor PaleGoldenrod
        {
            get
            {
                return MyColor.FromARGB(238, 232, 170);
            }
        }
        public static MyColor PaleGreen
        {
            get
            {
                return MyColor.FromARGB(152, 251, 152);
            }
        }
        public static MyColor PaleTurquoise
        {
            get
            {
                return MyColor.FromARGB(175, 238, 238);
            }
        }
        public static MyColor PaleVioletRed
        {
            get
            {
                return MyColor.FromARGB(219, 112, 147);
            }
        }
        public static MyColor PapayaWhip
        {
            get
            {
                return MyColor.FromARGB(255, 239, 213);
            }
        }
        public static MyColor PeachPuff
        {
            get
            {
                return MyColor.FromARGB(255, 218, 185);
            }
        }
        public static MyColor Peru
        {
            get
            {
                return MyColor.FromARGB(205, 133, 63);
            }
        }
        public static MyColor Pink
        {
            get
            {
                // Hue wraps from 60 * (192 - 203) / 63, about -10.5, to about 349.5. Red at 255
                // gives S 1 despite the pale look.
                return MyColor.FromARGB(255, 192, 203);
            }
        }
        public static MyColor Plum
        {
            get
            {
                return MyColor.FromARGB(221, 160, 221);
            }
        }
        public static MyColor PowderBlue
        {
            get
            {
                return MyColor.FromARGB(176, 224, 230);
            }
        }
        public static MyColor Purple
        {
            get
            {
                return MyColor.FromARGB(128, 0, 128);
            }
        }
        public static MyColor Red
        {
            get
            {
                // H 0, S 1, V 0.5. ToArgb equals Color.Red.ToArgb(), the packed value
                // unchecked((int)0xFFFF0000).
                return MyColor.FromARGB(255, 0, 0);
            }
        }
        public static MyColor RosyBrown
        {
            get
            {
                return MyColor.FromARGB(188, 143, 143);
            }
        }
        public static MyColor RoyalBlue
        {
            get
            {
                // Hue is 60 * (4 + (65 - 105) / 160) = 225.
                return MyColor.FromARGB(65, 105, 225);
            }
        }
        public static MyColor SaddleBrown
        {
            get
            {
                // Hue is 60 * (69 - 19) / 120 = 25, the same as Chocolate, while V is 158 / 510,
                // about 0.310, against Chocolate's 0.471.
                return MyColor.FromARGB(139, 69, 19);
            }
        }
        public static MyColor Salmon
        {
            get
            {
                return MyColor.FromARGB(250, 128, 114);
            }
        }
        public static MyColor SandyBrown
        {
            get
            {
                return MyColor.FromARGB(244, 164, 96);
            }
        }
        public static MyColor SeaGreen
        {
            get
            {
                return MyColor.FromARGB(46, 139, 87);
            }
        }
        public static MyColor SeaShell
        {
            get
            {
                return MyColor.FromARGB(255, 245, 238);
            }
        }
        public static MyColor Sienna
        {
            get
            {
                return MyColor.FromARGB(160, 82, 45);
            }
        }
        public static MyColor Silver
        {
            get
            {
                // Grey at 192: S 0, V about 0.753.
                return MyColor.FromARGB(192, 192, 192);
            }
        }
        public static MyColor SkyBlue
        {
            get
            {
                return MyColor.FromARGB(135, 206, 235);
            }
        }
        public static MyColor SlateBlue
        {
            get
            {
                return MyColor.FromARGB(106, 90, 205);
            }
        }
        public static MyColor SlateGray
        {
            get
            {
                // Blue leads, so hue is 60 * (4 + (112 - 128) / 32) = 210. Lightness 256 / 510 is
                // just over 0.5, so S = 32 / 254, about 0.126.
                return MyColor.FromARGB(112, 128, 144);
            }
        }
        public static MyColor Snow
        {
            get
            {
                // Green equals blue, so hue is 0, and red at 255 gives S about 1 while V is about
                // 0.990.
                return MyColor.FromARGB(255, 250, 250);
            }
        }
        public static MyColor SpringGreen
        {
            get
            {
                return MyColor.FromARGB(0, 255, 127);
            }
        }
        public static MyColor SteelBlue
        {
            get
            {
                return MyColor.FromARGB(70, 130, 180);
            }
        }
        public static MyColor Tan
        {
            get
            {
                return MyColor.FromARGB(210, 180, 140);
            }
        }
        public static MyColor Teal
        {
            get
            {
                // Green and blue tie at 128 with red 0, giving hue 180, S 1 and V about 0.251.
                return MyColor.FromARGB(0, 128, 128);
            }
        }
        public static MyColor Thistle
        {
            get
            {
                return MyColor.FromARGB(216, 191, 216);
            }
        }
        public static MyColor Tomato
        {
            get
            {
                return MyColor.FromARGB(255, 99, 71);
            }
        }
        public static MyColor Transparent
        {
            get
            {
                // The only named property built from a Color rather than FromARGB. A is 0 with R,
                // G and B at 255, so it equals FromARGB(0, 255, 255, 255) under ==, and H, S and V
                // are 0, 0 and 1, as for White.
                return new MyColor(Color.Transparent);
            }
        }
        public static MyColor Turquoise
        {
            get
            {
                return MyColor.FromARGB(64, 224, 208);
            }
        }
        public static MyColor Violet
        {
            get
            {
                return MyColor.FromARGB(238, 130, 238);
            }
        }
        public static MyColor Wheat
        {
            get
            {
                return MyColor.FromARGB(245, 222, 179);
            }
        }
        public static MyColor White
        {
            get
            {
                // All 32 bits set, so ToArgb is -1. H 0, S 0, V 1. Parse returns this for any part
                // count other than three or four.
                return MyColor.FromARGB(255, 255, 255);
            }
        }
        public static MyColor WhiteSmoke
        {
            get
            {
                return MyColor.FromARGB(245, 245, 245);
            }
        }
        public static MyColor Yellow
        {
            get
            {
                // Red and green at full give H 60, S 1, V 0.5.
                return MyColor.FromARGB(255, 255, 0);
            }
        }
        public static MyColor YellowGreen
        {
            get
            {
                // Hue is 60 * (2 + (50 - 154) / 155), about 79.7. Lightness is exactly 0.5, so S =
                // 155 / 255, about 0.608, the same as LimeGreen.
                return MyColor.FromARGB(154, 205, 50);
            }
        }

        /// <summary>
        /// Looks up a standard colour name, ignoring letter case. A null name, and any text not
        /// listed below, returns defaultColor unchanged. The name must match exactly: " red",
        /// "light blue" and "255|0|0" are not trimmed, split or parsed, so they get the default.
        /// Numeric text goes through Parse instead.
        /// </summary>
        public static MyColor FromString(MyColor defaultColor, string colorName = null)
        {
            // colorName defaults to null, so a call with only the fallback returns it straight
            // away. An empty string is not null. It goes on to the switch, matches no case and
            // also gets defaultColor.
            if (colorName == null)
                return defaultColor;

            // ToLower follows the current culture. Under a Turkish culture, "WHITE" lowers to a
            // dotless-i form and matches no case, while "white" still matches.
            switch (colorName.ToLower())
            {
                // The value being switched on is already lower case, so a label written with any
                // capital letter could never match.
                case "aliceblue":
                    {
                        return MyColor.AliceBlue;
                    }
                case "antiquewhite":
                    {
                        return MyColor.AntiqueWhite;
                    }
                case "aqua":
                    {
                        return MyColor.Aqua;
                    }
                case "aquamarine":
                    {
                        return MyColor.Aquamarine;
                    }
                case "azure":
                    {
                        return MyColor.Azure;
                    }
                case "beige":
                    {
                        return MyColor.Beige;
                    }
                case "bisque":
                    {
                        return MyColor.Bisque;
                    }
                case "black":
                    {
                        return MyColor.Black;
                    }
                case "blanchedalmond":
                    {
                        return MyColor.BlanchedAlmond;
                    }
                case "blue":
                    {
                        return MyColor.Blue;
                    }
                case "blueviolet":
                    {
                        return MyColor.BlueViolet;
                    }
                case "brown":
                    {
                        return MyColor.Brown;
                    }
                case "burlywood":
                    {
                        return MyColor.BurlyWood;
                    }
                case "cadetblue":
                    {
                        return MyColor.CadetBlue;
                    }
                case "chartreuse":
                    {
                        return MyColor.Chartreuse;
                    }
                case "chocolate":
                    {
                        return MyColor.Chocolate;
                    }
                case "coral":
                    {
                        return MyColor.Coral;
                    }
                case "cornflowerblue":
                    {
                        return MyColor.CornflowerBlue;
                    }
                case "cornsilk":
                    {
                        return MyColor.Cornsilk;
                    }
                case "crimson":
                    {
                        return MyColor.Crimson;
                    }
                case "cyan":
                    {
                        return MyColor.Cyan;
                    }
                case "darkblue":
                    {
                        return MyColor.DarkBlue;
                    }
                case "darkcyan":
                    {
                        return MyColor.DarkCyan;
                    }
                case "darkgoldenrod":
                    {
                        return MyColor.DarkGoldenrod;
                    }
                case "darkgray":
                    {
                        return MyColor.DarkGray;
                    }
                case "darkgreen":
                    {
                        return MyColor.DarkGreen;
                    }
                case "darkkhaki":
                    {
                        return MyColor.DarkKhaki;
                    }
                case "darkmagenta":
                    {
                        return MyColor.DarkMagenta;
                    }
                case "darkolivegreen":
                    {
                        return MyColor.DarkOliveGreen;
                    }
                case "darkorange":
                    {
                        return MyColor.DarkOrange;
                    }
                case "darkorchid":
                    {
                        return MyColor.DarkOrchid;
                    }
                case "darkred":
                    {
                        return MyColor.DarkRed;
                    }
                case "darksalmon":
                    {
                        return MyColor.DarkSalmon;
                    }
                case "darkseagreen":
                    {
                        return MyColor.DarkSeaGreen;
                    }
                case "darkslateblue":
                    {
                        return MyColor.DarkSlateBlue;
                    }
                case "darkslategray":
                    {
                        return MyColor.DarkSlateGray;
                    }
                case "darkturquoise":
                    {
                        return MyColor.DarkTurquoise;
                    }
                case "darkviolet":
                    {
                        return MyColor.DarkViolet;
                    }
                case "deeppink":
                    {
                        return MyColor.DeepPink;
                    }
                case "deepskyblue":
                    {
                        return MyColor.DeepSkyBlue;
                    }
                case "dimgray":
                    {
                        return MyColor.DimGray;
                    }
                case "dodgerblue":
                    {
                        return MyColor.DodgerBlue;
                    }
                case "firebrick":
                    {
                        return MyColor.Firebrick;
                    }
                case "floralwhite":
                    {
                        return MyColor.FloralWhite;
                    }
                case "forestgreen":
                    {
                        return MyColor.ForestGreen;
                    }
                case "fuchsia":
                    {
                        return MyColor.Fuchsia;
                    }
                case "gainsboro":
                    {
                        return MyColor.Gainsboro;
                    }
                case "ghostwhite":
                    {
                        return MyColor.GhostWhite;
                    }
                case "gold":
                    {
                        return MyColor.Gold;
                    }
                case "goldenrod":
                    {
                        return MyColor.Goldenrod;
                    }
                // Only this spelling is listed, so "grey", "darkgrey" and "lightgrey" all reach
                // the default branch.
                case "gray":
                    {
                        return MyColor.Gray;
                    }
                case "green":
                    {
                        return MyColor.Green;
                    }
                case "greenyellow":
                    {
                        return MyColor.GreenYellow;
                    }
                case "honeydew":
                    {
                        return MyColor.Honeydew;
                    }
                case "hotpink":
                    {
                        return MyColor.HotPink;
                    }
                case "indianred":
                    {
                        return MyColor.IndianRed;
                    }
                case "indigo":
                    {
                        return MyColor.Indigo;
                    }
                case "ivory":
                    {
                        return MyColor.Ivory;
                    }
                case "khaki":
                    {
                        return MyColor.Khaki;
                    }
                case "lavender":
                    {
                        return MyColor.Lavender;
                    }
                case "lavenderblush":
                    {
                        return MyColor.LavenderBlush;
                    }
                case "lawngreen":
                    {
                        return MyColor.LawnGreen;
                    }
                case "lemonchiffon":
                    {
                        return MyColor.LemonChiffon;
                    }
                case "lightblue":
                    {
                        return MyColor.LightBlue;
                    }
                case "lightcoral":
                    {
                        return MyColor.LightCoral;
                    }
                case "lightcyan":
                    {
                        return MyColor.LightCyan;
                    }
                case "lightgoldenrodyellow":
                    {
                        return MyColor.LightGoldenrodYellow;
                    }
                case "lightgray":
                    {
                        return MyColor.LightGray;
                    }
                case "lightgreen":
                    {
                        return MyColor.LightGreen;
                    }
                case "lightpink":
                    {
                        return MyColor.LightPink;
                    }
                case "lightsalmon":
                    {
                        return MyColor.LightSalmon;
                    }
                case "lightseagreen":
                    {
                        return MyColor.LightSeaGreen;
                    }
                case "lightskyblue":
                    {
                        return MyColor.LightSkyBlue;
                    }
                case "lightslategray":
                    {
                        return MyColor.LightSlateGray;
                    }
                case "lightsteelblue":
                    {
                        return MyColor.LightSteelBlue;
                    }
                case "lightyellow":
                    {
                        return MyColor.LightYellow;
                    }
                // "lime" gives full green 0,255,0, while "green" gives 0,128,0, following the
                // property values.
                case "lime":
                    {
                        return MyColor.Lime;
                    }
                case "limegreen":
                    {
                        return MyColor.LimeGreen;
                    }
                case "linen":
                    {
                        return MyColor.Linen;
                    }
                case "magenta":
                    {
                        return MyColor.Magenta;
                    }
                case "maroon":
                    {
                        return MyColor.Maroon;
                    }
                case "mediumaquamarine":
                    {
                        return MyColor.MediumAquamarine;
                    }
                case "mediumblue":
                    {
                        return MyColor.MediumBlue;
                    }
                case "mediumorchid":
                    {
                        return MyColor.MediumOrchid;
                    }
                case "mediumpurple":
                    {
                        return MyColor.MediumPurple;
                    }
                case "mediumseagreen":
                    {
                        return MyColor.MediumSeaGreen;
                    }
                case "mediumslateblue":
                    {
                        return MyColor.MediumSlateBlue;
                    }
                case "mediumspringgreen":
                    {
                        return MyColor.MediumSpringGreen;
                    }
                case "mediumturquoise":
                    {
                        return MyColor.MediumTurquoise;
                    }
                case "mediumvioletred":
                    {
                        return MyColor.MediumVioletRed;
                    }
                case "midnightblue":
                    {
                        return MyColor.MidnightBlue;
                    }
                case "mintcream":
                    {
                        return MyColor.MintCream;
                    }
                case "mistyrose":
                    {
                        return MyColor.MistyRose;
                    }
                case "moccasin":
                    {
                        return MyColor.Moccasin;
                    }
                case "navajowhite":
                    {
                        return MyColor.NavajoWhite;
                    }
                case "navy":
                    {
                        return MyColor.Navy;
                    }
                case "oldlace":
                    {
                        return MyColor.OldLace;
                    }
                case "olive":
                    {
                        return MyColor.Olive;
                    }
                case "olivedrab":
                    {
                        return MyColor.OliveDrab;
                    }
                case "orange":
                    {
                        return MyColor.Orange;
                    }
                case "orangered":
                    {
                        return MyColor.OrangeRed;
                    }
                case "orchid":
                    {
                        return MyColor.Orchid;
                    }
                case "palegoldenrod":
                    {
                        return MyColor.PaleGoldenrod;
                    }
                case "palegreen":
                    {
                        return MyColor.PaleGreen;
                    }
                case "paleturquoise":
                    {
                        return MyColor.PaleTurquoise;
                    }
                case "palevioletred":
                    {
                        return MyColor.PaleVioletRed;
                    }
                case "papayawhip":
                    {
                        return MyColor.PapayaWhip;
                    }
                case "peachpuff":
                    {
                        return MyColor.PeachPuff;
                    }
                case "peru":
                    {
                        return MyColor.Peru;
                    }
                case "pink":
                    {
                        return MyColor.Pink;
                    }
                case "plum":
                    {
                        return MyColor.Plum;
                    }
                case "powderblue":
                    {
                        return MyColor.PowderBlue;
                    }
                case "purple":
                    {
                        return MyColor.Purple;
                    }
                case "red":
                    {
                        return MyColor.Red;
                    }
                case "rosybrown":
                    {
                        return MyColor.RosyBrown;
                    }
                case "royalblue":
                    {
                        return MyColor.RoyalBlue;
                    }
                case "saddlebrown":
                    {
                        return MyColor.SaddleBrown;
                    }
                case "salmon":
                    {
                        return MyColor.Salmon;
                    }
                case "sandybrown":
                    {
                        return MyColor.SandyBrown;
                    }
                case "seagreen":
                    {
                        return MyColor.SeaGreen;
                    }
                case "seashell":
                    {
                        return MyColor.SeaShell;
                    }
                case "sienna":
                    {
                        return MyColor.Sienna;
                    }
                case "silver":
                    {
                        return MyColor.Silver;
                    }
                case "skyblue":
                    {
                        return MyColor.SkyBlue;
                    }
                case "slateblue":
                    {
                        return MyColor.SlateBlue;
                    }
                case "slategray":
                    {
                        return MyColor.SlateGray;
                    }
                case "snow":
                    {
                        return MyColor.Snow;
                    }
                case "springgreen":
                    {
                        return MyColor.SpringGreen;
                    }
                case "steelblue":
                    {
                        return MyColor.SteelBlue;
                    }
                case "tan":
                    {
                        return MyColor.Tan;
                    }
                case "teal":
                    {
                        return MyColor.Teal;
                    }
                case "thistle":
                    {
                        return MyColor.Thistle;
                    }
                case "tomato":
                    {
                        return MyColor.Tomato;
                    }
                // The only name here that yields alpha 0. Every other case returns an opaque
                // colour.
                case "transparent":
                    {
                        return MyColor.Transparent;
                    }
                case "turquoise":
                    {
                        return MyColor.Turquoise;
                    }
                case "violet":
                    {
                        return MyColor.Violet;
                    }
                case "wheat":
                    {
                        return MyColor.Wheat;
                    }
                case "white":
                    {
                        return MyColor.White;
                    }
                case "whitesmoke":
                    {
                        return MyColor.WhiteSmoke;
                    }
                case "yellow":
                    {
                        return MyColor.Yellow;
                    }
                case "yellowgreen":
                    {
                        return MyColor.YellowGreen;
                    }
                // Unknown names return the caller's fallback. Parse, by contrast, falls back to
                // White.
                default:
                    return defaultColor;
            }
        }
    }
}
