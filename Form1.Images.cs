/*
 * Maps an integer picture id to one of the bitmaps built into the project's resources, giving the
 * form its key, stick, controller and mode-button pictures. The id is reduced in one pass. A value
 * with bit 16 or 17 set is matched whole against fixed picture ids. A value with bit 18 set and a
 * low byte of 0 or 1 becomes one of two stick ids. Any other value is matched by its low byte
 * alone. For key and stick ids the bits above the low byte then choose a normal, pressed or
 * focused variant, while whole-picture ids carry the variant in their lowest bit, and an id that
 * reaches no case returns the __z picture.
 */
namespace SFC30XInput
{
    using Microsoft.Win32;
    using SharpDX.DirectInput;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO.Compression;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns the picture for ResID by first reducing it to resIDFilter and then switching on
        /// that value. Every case returns at once, so the only way out of the switch without a
        /// match is the trailing return at the end. Because the caller packs the state into the id,
        /// one low byte can yield three pictures: for the F1 group, 0x70, 0x170 and 0x270 give the
        /// normal, pressed and focused images.
        /// </summary>
        private  System.Drawing.Image GetImageFromResID(int ResID)
        {
            // The three tests run in order, so the picture range wins over the stick range:
            // 0x60000 has bit 17 set as well as bit 18, is kept whole, matches no label and gives
            // __z. For 0x40101 the first test fails, 0x40101 & 0x400fe is 0x40000, and the stick
            // form 0x40001 is kept. For 0x141 both tests fail and only the low byte 0x41 is kept.
            int resIDFilter;
            // Any bit of 0x30000 marks a non-key picture, and the full value is kept so that
            // 0x30002 does not fall into the key case 0x02. Key ids must keep bits 16 and 17
            // clear, or their state bits would be read as part of a picture id. The stick ids
            // 0x40000 and 0x40001 keep their stick bit and take their state bits like a key.
            if ((ResID & 0x30000) != 0)
                resIDFilter = ResID;
            else if ((ResID & 0x400fe) == 0x40000)
                resIDFilter = ResID & 0x400ff;
            else
                resIDFilter = ResID & 0xff;

            // The labels mix three value spaces in one switch: whole picture ids from 0x30000 up,
            // the stick ids 0x40000 and 0x40001, and low bytes from 0x08 to 0xff. The first two
            // lie above 0xffff, so they cannot collide with a low byte. Labels are written partly
            // in hex and partly in decimal, and C# rejects two labels of equal value, so a new
            // label that repeats an existing one in the other base, such as 0x32 next to 50, stops
            // the build.
            switch (resIDFilter)
            {
                // Whole picture ids are matched on every bit, so these cases fire only for the
                // exact values listed; 0x30100, for example, keeps its extra bit, misses every
                // label and returns __z. Within this run each even id is the plain picture and the
                // following odd id its focused form, so for the listed pairs setting or clearing
                // bit 0 switches between the two.
                case 0x30000: return global::SFC30XInput.Properties.Resources.__zero;
                case 0x30001: return global::SFC30XInput.Properties.Resources.__zero_Focus;
                case 0x30002: return global::SFC30XInput.Properties.Resources.__fc30;
                case 0x30003: return global::SFC30XInput.Properties.Resources.__fc30_Focus;
                case 0x30004: return global::SFC30XInput.Properties.Resources.__nes30;
                case 0x30005: return global::SFC30XInput.Properties.Resources.__nes30_Focus;
                case 0x30006: return global::SFC30XInput.Properties.Resources.__sfc30;
                case 0x30007: return global::SFC30XInput.Properties.Resources.__sfc30_Focus;
                case 0x30008: return global::SFC30XInput.Properties.Resources.__snes30;
                case 0x30009: return global::SFC30XInput.Properties.Resources.__snes30_Focus;
                case 0x3000a: return global::SFC30XInput.Properties.Resources.__fc30pro;
                case 0x3000b: return global::SFC30XInput.Properties.Resources.__fc30pro_Focus;
                case 0x3000c: return global::SFC30XInput.Properties.Resources.__nes30pro;
                case 0x3000d: return global::SFC30XInput.Properties.Resources.__nes30pro_Focus;
                case 0x3000e: return global::SFC30XInput.Properties.Resources.__fcArcadeJS;
                case 0x3000f: return global::SFC30XInput.Properties.Resources.__fcArcadeJS_Focus;
                case 0x30010: return global::SFC30XInput.Properties.Resources.__n64;
                case 0x30011: return global::SFC30XInput.Properties.Resources.__n64_Focus;
                // Counting the 0x30014 and 0x30015 pair written further down, the pairs continue
                // without a gap from 0x30012 to 0x3001d.
                case 0x30012: return global::SFC30XInput.Properties.Resources.sn30pro_nomal;
                case 0x30013: return global::SFC30XInput.Properties.Resources.sn30pro_focus;
                case 0x30016: return global::SFC30XInput.Properties.Resources.usbrr_normal;
                case 0x30017: return global::SFC30XInput.Properties.Resources.usbrr_focus;
                case 0x30018: return global::SFC30XInput.Properties.Resources.N30Pro2_nomal;
                case 0x30019: return global::SFC30XInput.Properties.Resources.N30Pro2_focus;
                case 0x3001a: return global::SFC30XInput.Properties.Resources.N30_Arcade_nomal;
                case 0x3001b: return global::SFC30XInput.Properties.Resources.N30_Arcade_focus;
                case 0x3001c: return global::SFC30XInput.Properties.Resources.M30_nomal;
                case 0x3001d: return global::SFC30XInput.Properties.Resources.M30_focus;

                // This pair sits out of numeric order. A switch matches by value, not by position,
                // so moving it back between 0x30013 and 0x30016 would change nothing.
                case 0x30014: return global::SFC30XInput.Properties.Resources.sf30pro_nomal;
                case 0x30015: return global::SFC30XInput.Properties.Resources.sf30pro_focus;

                // The whole-picture ids jump here. The values 0x3001e through 0x3003f, and 0x30042
                // with 0x30043 between this pair and the next, have no label and fall through to
                // __z.
                case 0x30040: return global::SFC30XInput.Properties.Resources.__close;
                case 0x30041: return global::SFC30XInput.Properties.Resources.__close_Focus;

                // These mode pictures follow the same pairing as the controller pictures, 0x30044
                // plain and 0x30045 focused, and the whole-picture range offers no pressed
                // variant.
                case 0x30044: return global::SFC30XInput.Properties.Resources.keyboardmode;
                case 0x30045: return global::SFC30XInput.Properties.Resources.keyboardmode_Focus;

                // 0x30046 gives the plain picture and 0x30047 the focused one.
                case 0x30046: return global::SFC30XInput.Properties.Resources.xinputmode;
                case 0x30047: return global::SFC30XInput.Properties.Resources.xinputmode_Focus;

                // This is the last whole-picture pair, so 0x3004a and every higher value in this
                // range match nothing and fall through to __z.
                case 0x30048: return global::SFC30XInput.Properties.Resources.swapabxy;
                case 0x30049: return global::SFC30XInput.Properties.Resources.swapabxy_Focus;

                // From here on each key case picks its variant from ResID >> 8, which keeps every
                // bit above the low byte. A result of 0 selects the plain image, 1 the pressed
                // one, and any other value the focused one. For 0x70 the shift gives 0 and __f1 is
                // returned, 0x170 gives 1 and __f1_Press, and 0x270 gives 2 and __f1_Focus. A
                // value such as 0x40070 reaches this case through its low byte, shifts to 0x400
                // and also gets __f1_Focus.
                case 0x70: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f1;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f1_Press;
                    else return global::SFC30XInput.Properties.Resources.__f1_Focus;

                case 0x71: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f2;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f2_Press;
                    else return global::SFC30XInput.Properties.Resources.__f2_Focus;

                case 0x72: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f3;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f3_Press;
                    else return global::SFC30XInput.Properties.Resources.__f3_Focus;

                case 0x73: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f4;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f4_Press;
                    else return global::SFC30XInput.Properties.Resources.__f4_Focus;

                case 0x74: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f5;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f5_Press;
                    else return global::SFC30XInput.Properties.Resources.__f5_Focus;

                case 0x75: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f6;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f6_Press;
                    else return global::SFC30XInput.Properties.Resources.__f6_Focus;

                case 0x76: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f7;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f7_Press;
                    else return global::SFC30XInput.Properties.Resources.__f7_Focus;

                case 0x77:
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f8;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f8_Press;
                    else return global::SFC30XInput.Properties.Resources.__f8_Focus;

                case 0x78: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f9;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f9_Press;
                    else return global::SFC30XInput.Properties.Resources.__f9_Focus;

                case 0x79: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f10;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f10_Press;
                    else return global::SFC30XInput.Properties.Resources.__f10_Focus;

                case 0x7a: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f11;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f11_Press;
                    else return global::SFC30XInput.Properties.Resources.__f11_Focus;

                // This is the last of the twelve F-key cases, 0x70 through 0x7b with none missing;
                // low bytes 0x7c to 0x8f have no label and return __z.
                case 0x7b: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f12;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f12_Press;
                    else return global::SFC30XInput.Properties.Resources.__f12_Focus;

                // This is the smallest key label. Low bytes below 0x08, including 0x00 and 0x01
                // when the stick bit is absent, have no label and end in __z. Here 0x08 is plain,
                // 0x108 pressed and 0x208 focused.
                case 0x8: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__back;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__back_Press;
                    else return global::SFC30XInput.Properties.Resources.__back_Focus;

                case 0x9: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__tab;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__tab_Press;
                    else return global::SFC30XInput.Properties.Resources.__tab_Focus;

                // Low bytes 0x0a to 0x0c, between this case and the one above, have no label.
                case 0xd: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__return;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__return_Press;
                    else return global::SFC30XInput.Properties.Resources.__return_Focus;

                // With a low byte of 0x10, 0x110 shifts to 1 and returns __shift_Press. The value
                // 0x10110 does not reach this case, because bit 16 keeps it whole in the picture
                // range, where it matches nothing.
                case 0x10: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__shift;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__shift_Press;
                    else return global::SFC30XInput.Properties.Resources.__shift_Focus;

                case 0x11: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__ctrl;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__ctrl_Press;
                    else return global::SFC30XInput.Properties.Resources.__ctrl_Focus;

                // Alt reads only bits 8 and 9 through the 0x300 mask rather than the whole shift,
                // so bits above them do not push it to focus. 0x412 masks to 0 and returns __alt,
                // where the shift used by the other keys would give 4 and a focus picture. 0x312
                // masks to 0x300, which is neither 0 nor 0x100, and returns __alt_Focus.
                case 0x12:
                    if ((ResID & 0x300) == 0) return global::SFC30XInput.Properties.Resources.__alt;
                    else if ((ResID & 0x300) == 0x100) return global::SFC30XInput.Properties.Resources.__alt_Press;
                    else return global::SFC30XInput.Properties.Resources.__alt_Focus;
                  

                // With this case and the next, the run 0x10 to 0x14 is complete; 0x15 to 0x1a have
                // no label.
                case 0x13: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__Pause;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__Pause_Press;
                    else return global::SFC30XInput.Properties.Resources.__Pause_Focus;

                case 0x14: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__capital;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__capital_Press;
                    else return global::SFC30XInput.Properties.Resources.__capital_Focus;

                // Low bytes 0x1c to 0x1f, between this case and the next, have no label.
                case 0x1b: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__Esc;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__Esc_Press;
                    else return global::SFC30XInput.Properties.Resources.__Esc_Focus;

                // This case starts a run from 0x20 to 0x28 in which every value has a label,
                // although 0x21 and 0x22 are written much further down.
                case 0x20: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__space;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__space_Press;
                    else return global::SFC30XInput.Properties.Resources.__space_Focus;

                case 0x23: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__End;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__End_Press;
                    else return global::SFC30XInput.Properties.Resources.__End_Focus;

                case 0x24: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__Home;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__Home_Press;
                    else return global::SFC30XInput.Properties.Resources.__Home_Focus;

                // The four arrow cases take 0x25 to 0x28 in left, up, right, down order; 0x125
                // returns __left_Press.
                case 0x25: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__left;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__left_Press;
                    else return global::SFC30XInput.Properties.Resources.__left_Focus;

                case 0x26: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__up;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__up_Press;
                    else return global::SFC30XInput.Properties.Resources.__up_Focus;

                case 0x27: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__right;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__right_Press;
                    else return global::SFC30XInput.Properties.Resources.__right_Focus;

                case 0x28: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__down;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__down_Press;
                    else return global::SFC30XInput.Properties.Resources.__down_Focus;

                // The digit cases cover 0x30 to 0x39 without a gap, with 0x32 written in decimal.
                case 0x30: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__0;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__0_Press;
                    else return global::SFC30XInput.Properties.Resources.__0_Focus;

                case 0x31: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__1;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__1_Press;
                    else return global::SFC30XInput.Properties.Resources.__1_Focus;

                // Written in decimal: 50 is 0x32 and fills the gap between the 0x31 and 0x33
                // cases, so 0x132 returns __2_Press.
                case 50: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__2;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__2_Press;
                    else return global::SFC30XInput.Properties.Resources.__2_Focus;

                case 0x33: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__3;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__3_Press;
                    else return global::SFC30XInput.Properties.Resources.__3_Focus;

                case 0x34: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__4;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__4_Press;
                    else return global::SFC30XInput.Properties.Resources.__4_Focus;

                case 0x35: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__5;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__5_Press;
                    else return global::SFC30XInput.Properties.Resources.__5_Focus;

                case 0x36: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__6;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__6_Press;
                    else return global::SFC30XInput.Properties.Resources.__6_Focus;

                case 0x37: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__7;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__7_Press;
                    else return global::SFC30XInput.Properties.Resources.__7_Focus;

                case 0x38: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__8;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__8_Press;
                    else return global::SFC30XInput.Properties.Resources.__8_Focus;

                // This closes the digit run; 0x3a to 0x40 have no label and return __z.
                case 0x39: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__9;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__9_Press;
                    else return global::SFC30XInput.Properties.Resources.__9_Focus;

                // The numeric-pad digits run 0x60 to 0x69 without a gap; the operator cases from
                // 0x6a to 0x6f are written near the end.
                case 0x60: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num0;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num0_Press;
                    else return global::SFC30XInput.Properties.Resources.__num0_Focus;

                case 0x61: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num1;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num1_Press;
                    else return global::SFC30XInput.Properties.Resources.__num1_Focus;

                case 0x62: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num2;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num2_Press;
                    else return global::SFC30XInput.Properties.Resources.__num2_Focus;

                case 0x63: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num3;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num3_Press;
                    else return global::SFC30XInput.Properties.Resources.__num3_Focus;

                case 0x64: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num4;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num4_Press;
                    else return global::SFC30XInput.Properties.Resources.__num4_Focus;

                case 0x65: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num5;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num5_Press;
                    else return global::SFC30XInput.Properties.Resources.__num5_Focus;

                case 0x66: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num6;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num6_Press;
                    else return global::SFC30XInput.Properties.Resources.__num6_Focus;

                case 0x67: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num7;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num7_Press;
                    else return global::SFC30XInput.Properties.Resources.__num7_Focus;

                case 0x68: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num8;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num8_Press;
                    else return global::SFC30XInput.Properties.Resources.__num8_Focus;

                case 0x69: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__num9;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__num9_Press;
                    else return global::SFC30XInput.Properties.Resources.__num9_Focus;

                // The letter cases cover 0x41 to 0x5a, twenty-six labels, three of them written in
                // decimal (70, 80 and 90).
                case 0x41: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__a;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__a_Press;
                    else return global::SFC30XInput.Properties.Resources.__a_Focus;

                case 0x42: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__b;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__b_Press;
                    else return global::SFC30XInput.Properties.Resources.__b_Focus;
                    
                case 0x43: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__c;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__c_Press;
                    else return global::SFC30XInput.Properties.Resources.__c_Focus;

                case 0x44: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__d;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__d_Press;
                    else return global::SFC30XInput.Properties.Resources.__d_Focus;

                case 0x45: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__e;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__e_Press;
                    else return global::SFC30XInput.Properties.Resources.__e_Focus;

                // Written in decimal: 70 is 0x46, between the 0x45 and 0x47 cases.
                case 70: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__f;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__f_Press;
                    else return global::SFC30XInput.Properties.Resources.__f_Focus;

                case 0x47: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__g;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__g_Press;
                    else return global::SFC30XInput.Properties.Resources.__g_Focus;

                case 0x48: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__h;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__h_Press;
                    else return global::SFC30XInput.Properties.Resources.__h_Focus;

                case 0x49: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__i;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__i_Press;
                    else return global::SFC30XInput.Properties.Resources.__i_Focus;

                case 0x4a: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__j;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__j_Press;
                    else return global::SFC30XInput.Properties.Resources.__j_Focus;

                case 0x4b: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__k;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__k_Press;
                    else return global::SFC30XInput.Properties.Resources.__k_Focus;

                case 0x4c: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__l;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__l_Press;
                    else return global::SFC30XInput.Properties.Resources.__l_Focus;

                case 0x4d: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__m;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__m_Press;
                    else return global::SFC30XInput.Properties.Resources.__m_Focus;

                case 0x4e: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__n;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__n_Press;
                    else return global::SFC30XInput.Properties.Resources.__n_Focus;

                case 0x4f: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__o;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__o_Press;
                    else return global::SFC30XInput.Properties.Resources.__o_Focus;

                // Written in decimal: 80 is 0x50, between the 0x4f and 0x51 cases.
                case 80: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__p;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__p_Press;
                    else return global::SFC30XInput.Properties.Resources.__p_Focus;

                case 0x51: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__q;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__q_Press;
                    else return global::SFC30XInput.Properties.Resources.__q_Focus;

                case 0x52: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__r;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__r_Press;
                    else return global::SFC30XInput.Properties.Resources.__r_Focus;

                case 0x53: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__s;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__s_Press;
                    else return global::SFC30XInput.Properties.Resources.__s_Focus;

                case 0x54: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__t;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__t_Press;
                    else return global::SFC30XInput.Properties.Resources.__t_Focus;

                case 0x55: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__u;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__u_Press;
                    else return global::SFC30XInput.Properties.Resources.__u_Focus;

                case 0x56: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__v;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__v_Press;
                    else return global::SFC30XInput.Properties.Resources.__v_Focus;

                case 0x57: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__w;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__w_Press;
                    else return global::SFC30XInput.Properties.Resources.__w_Focus;

                case 0x58: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__x;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__x_Press;
                    else return global::SFC30XInput.Properties.Resources.__x_Focus;

                case 0x59: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__y;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__y_Press;
                    else return global::SFC30XInput.Properties.Resources.__y_Focus;

                // Written in decimal: 90 is 0x5a, which closes the letter run. 0x5b and 0x5c have
                // no label, while 0x5d has its own case further down.
                case 90: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__z;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__z_Press;
                    else return global::SFC30XInput.Properties.Resources.__z_Focus;

                // Together with the minus, plus, comma and period cases further down, these labels
                // cover 0xba to 0xc0 without a gap and 0xdb to 0xde. Low bytes from 0xc1 to 0xda
                // have no label and give __z.
                case 0xba: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_1;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_1_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_1_Focus;

                case 0xbf: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_2;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_2_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_2_Focus;

                case 0xc0: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_3;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_3_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_3_Focus;

                case 0xdb: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_4;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_4_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_4_Focus;

                // Written in decimal: 220 is 0xdc, between the 0xdb and 0xdd cases.
                case 220: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_5;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_5_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_5_Focus;

                case 0xdd: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_6;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_6_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_6_Focus;

                case 0xde: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_7;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_7_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_7_Focus;

                case 0xbd: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_minus;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_minus_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_minus_Focus;

                case 0xbb: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_plus;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_plus_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_plus_Focus;

                case 0xbc: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_Comma;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_Comma_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_Comma_Focus;

                // Written in decimal: 190 is 0xbe, between the 0xbd and 0xbf cases, which
                // completes the 0xba to 0xc0 run.
                case 190: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__oem_Period;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__oem_Period_Press;
                    else return global::SFC30XInput.Properties.Resources.__oem_Period_Focus;

                // 0x5d stands alone between the letter run and the numeric-pad run, and 0x15d
                // returns __app_Press.
                case 0x5d: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__app;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__app_Press;
                    else return global::SFC30XInput.Properties.Resources.__app_Focus;

                // 0x2e and 0x2d are labelled out of order. 0x29 to 0x2c and 0x2f have no label.
                case 0x2e: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__Del;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__Del_Press;
                    else return global::SFC30XInput.Properties.Resources.__Del_Focus;

                case 0x2d: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__Ins;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__Ins_Press;
                    else return global::SFC30XInput.Properties.Resources.__Ins_Focus;

                // 0x22 and the 0x21 case after it complete the 0x20 to 0x28 run begun near the
                // top.
                case 0x22: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__PgDn;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__PgDn_Press;
                    else return global::SFC30XInput.Properties.Resources.__PgDn_Focus;

                case 0x21: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__PgUp;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__PgUp_Press;
                    else return global::SFC30XInput.Properties.Resources.__PgUp_Focus;

                // 0x6a, 0x6b, 0x6d, 0x6e and 0x6f are labelled in this block in mixed order. 0x6c
                // has no label, so an id with that low byte returns __z.
                case 0x6a: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__mul;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__mul_Press;
                    else return global::SFC30XInput.Properties.Resources.__mul_Focus;

                case 0x6f: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__div;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__div_Press;
                    else return global::SFC30XInput.Properties.Resources.__div_Focus;

                // 0x90 is the only key label between 0x7c and 0xb9.
                case 0x90: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__NmLk;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__NmLk_Press;
                    else return global::SFC30XInput.Properties.Resources.__NmLk_Focus;

                // Written in decimal: 110 is 0x6e, between the 0x6d and 0x6f cases.
                case 110: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__decimal;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__decimal_Press;
                    else return global::SFC30XInput.Properties.Resources.__decimal_Focus;

                case 0x6d: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__sub;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__sub_Press;
                    else return global::SFC30XInput.Properties.Resources.__sub_Focus;

                case 0x6b: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.__add;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.__add_Press;
                    else return global::SFC30XInput.Properties.Resources.__add_Focus;

                // The 0xff low byte selects the generic button pictures. 0x1ff shifts to 1 for
                // Button_Press and 0x2ff to 2 for Button_Focus. The value 0x300ff does not reach
                // this case, because bits 16 and 17 keep it whole in the picture range, where it
                // returns __z.
                case 0xff: 
                    if (ResID >> 8 == 0) return global::SFC30XInput.Properties.Resources.Button;
                    else if (ResID >> 8 == 1) return global::SFC30XInput.Properties.Resources.Button_Press;
                    else return global::SFC30XInput.Properties.Resources.Button_Focus;

                // Both stick ids share one set of pictures, so bit 0 does not change the image.
                // 0x40101 reduces to 0x40001 and masks to 0x100 for joy_Press, and 0x40200 masks
                // to 0x200 for joy_Focus. 0x40002 fails the stick test and, since low byte 0x02
                // has no label, returns __z. A bare 0x00 or 0x01 without bit 18 is read as a key
                // low byte and also returns __z.
                case 0x40000:
                case 0x40001:
                    // The stick bit is above the state bits, so the state is masked as for Alt.
                    if ((ResID & 0x300) == 0) return global::SFC30XInput.Properties.Resources.joy;
                    else if ((ResID & 0x300) == 0x100) return global::SFC30XInput.Properties.Resources.joy_Press;
                    else return global::SFC30XInput.Properties.Resources.joy_Focus;
            }

            // This return is reached by every value no label takes: gaps in the key low bytes such
            // as 0x02 or 0x6c, unlisted whole-picture ids, and negative ids. For example, -1 has
            // bits 16 and 17 set, is kept whole and matches nothing. An unknown id therefore shows
            // the same image as 0x5a, which also returns __z.
            return global::SFC30XInput.Properties.Resources.__z;
            
        }
    }
}
