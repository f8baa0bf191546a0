/*
 * Maps keys pressed on the form to controller button slots, and picks the picture that each slot,
 * key or icon shows. ProcessCmdKey catches a key before normal form handling. It writes the key
 * code into the byte array for the controller in focusControllerGuid and into the [Assignments]
 * section of the ini entry chosen by focusIconIdx, then moves focus to the next slot in
 * MappingButtons. GetImageFromResIDByVK turns a packed id into a resource image: ids with any of
 * bits 0x30000 name whole pictures such as controller icons and mode buttons, and other ids hold a
 * key code in the low byte and a state in bits 8 and up. focusIdx, focusIconIdx, xinput_mode and
 * key_cnt are shared state that decide whether a key gets mapped at all and where it goes.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;

using SharpDX;
using SharpDX.DirectInput;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;

using SFC30XInput.Properties;

namespace SFC30XInput
{
    public partial class Form1 : System.Windows.Forms.Form
    {
      
        
      
        /// <summary>
        /// Guid of the controller whose mapping is being edited. ProcessCmdKey hands it to
        /// GetKeycodeFromGuid to get the byte array that a new key is written into. It starts as
        /// Guid.Empty.
        /// </summary>
        private Guid focusControllerGuid = Guid.Empty;

        
        /// <summary>
        /// Returns the resource picture for a packed id. The id is first cut down to a switch
        /// index: ids with any of bits 0x30000 keep every bit, ids that pass the stick test keep
        /// bit 0x40000 and the low byte, and all other ids keep only the low byte, which is the key
        /// code. Key cases then read the state from the bits above the low byte: 0 gives the plain
        /// picture, 1 the pressed one, and any other value the focus one. For example, 0x30006
        /// gives the sfc30 picture and 0x30007 gives its focus form.
        /// </summary>
        Image GetImageFromResIDByVK(int ResID)
        {
            // Switch index, which is one of three things: the full id, the masked stick id or the
            // bare key code. The state bits stay in ResID, so the cases below still read them
            // after the switch has picked a key.
            int index;
            // Bits 0x10000 and 0x20000 count as well as 0x30000, so an id with only one of them
            // set keeps its full value here. It then matches only a case written with that exact
            // value, and otherwise it falls to the default picture. The stick ids VK_JOYLR and
            // VK_JOYLL keep their stick bit and take their state bits like a key.
            if ((ResID & 0x30000) != 0)
                index = ResID;
            else if ((ResID & 0x400fe) == (int)VK.VK_JOYLR)
                index = ResID & 0x400ff;
            else
                index = ResID & 0xff;
            // Whole-picture ids and key ids share this one switch. They can't collide as long as
            // no VK value reaches the 0x30000 range, because key ids reach here with only their
            // low byte left.
            switch (index)
            {
                // Whole-picture ids come in pairs. The even value gives the plain picture and the
                // next odd value gives the same picture with focus, for example 0x30000 and
                // 0x30001. An id that also carries a state, such as 0x30100, matches none of these
                // pairs and ends in the default case.
                case 0x30000:
                    return SFC30XInput.Properties.Resources.__zero;
                case 0x30001:
                    return SFC30XInput.Properties.Resources.__zero_Focus;
                case 0x30002:
                    return SFC30XInput.Properties.Resources.__fc30;
                case 0x30003:
                    return SFC30XInput.Properties.Resources.__fc30_Focus;


                // Same pairing for the next controller pictures: 0x30004 and 0x30005, then 0x30006
                // and 0x30007, each as plain and focus.
                case 0x30004:
                    return SFC30XInput.Properties.Resources.__nes30;
                case 0x30005:
                    return SFC30XInput.Properties.Resources.__nes30_Focus;
                case 0x30006:
                    return SFC30XInput.Properties.Resources.__sfc30;
                case 0x30007:
                    return SFC30XInput.Properties.Resources.__sfc30_Focus;

                // The pairing goes on with 0x30008 to 0x3000B, so the focus form is always the
                // plain value plus one.
                case 0x30008:
                    return SFC30XInput.Properties.Resources.__snes30;
                case 0x30009:
                    return SFC30XInput.Properties.Resources.__snes30_Focus;
                case 0x3000A:
                    return SFC30XInput.Properties.Resources.__fc30pro;
                case 0x3000B:
                    return SFC30XInput.Properties.Resources.__fc30pro_Focus;

                // 0x3000C to 0x3000F follow the same even-plain, odd-focus rule.
                case 0x3000C:
                    return SFC30XInput.Properties.Resources.__nes30pro;
                case 0x3000D:
                    return SFC30XInput.Properties.Resources.__nes30pro_Focus;
                case 0x3000E:
                    return SFC30XInput.Properties.Resources.__fcArcadeJS;
                case 0x3000F:
                    return SFC30XInput.Properties.Resources.__fcArcadeJS_Focus;

                // 0x30010 to 0x30015 carry the pairing on for three more controller pictures. The
                // sn30pro and sf30pro pairs use resources named without the leading underscores.
                case 0x30010://N64_0
                    return SFC30XInput.Properties.Resources.__n64;
                case 0x30011://N64_1
                    return SFC30XInput.Properties.Resources.__n64_Focus;
                case 0x30012://SN30PRO_0
                    return SFC30XInput.Properties.Resources.sn30pro_nomal;
                case 0x30013://SN30PRO_1
                    return SFC30XInput.Properties.Resources.sn30pro_focus;
                case 0x30014://SF30PRO_0
                    return SFC30XInput.Properties.Resources.sf30pro_nomal;
                case 0x30015://SF30PRO_1
                    return SFC30XInput.Properties.Resources.sf30pro_focus;


                // Close button pair: 0x30040 gives the plain picture and 0x30041 the focus
                // picture. Like the controller icons, it has no pressed form.
                case 0x30040://ButtonsCloseEn_0
                    return SFC30XInput.Properties.Resources.__close;
                case 0x30041://ButtonsCloseEn_1
                    return SFC30XInput.Properties.Resources.__close_Focus;

                // Mode buttons take two values each, plain and focus. keyboardmode uses 0x30044
                // and 0x30045, xinputmode uses 0x30046 and 0x30047, and the ABXY swap button
                // follows with 0x30048 and 0x30049.
                case 0x30044://keyboardmode_0
                    return SFC30XInput.Properties.Resources.keyboardmode;
                case 0x30045://keyboardmode_1
                    return SFC30XInput.Properties.Resources.keyboardmode_Focus;
                case 0x30046://xinputmode_0
                    return SFC30XInput.Properties.Resources.xinputmode;
                case 0x30047://xinputmode_1
                    return SFC30XInput.Properties.Resources.xinputmode_Focus;
                case 0x30048://swapseting
                    return SFC30XInput.Properties.Resources.swapabxy;
                case 0x30049://swapseting
                    return SFC30XInput.Properties.Resources.swapabxy_Focus;

                // Every key case uses the same three-way test on ResID >> 8: 0 is the plain key, 1
                // is the pressed key, and anything else is the focus picture. For example, the key
                // code with 0x200 added gives a shifted value of 2 and so the focus picture.
                // Because the shift keeps every higher bit, an id with bits above bit 9 set also
                // falls to the focus picture.
                case (int)VK.VK_F1:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f1;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f1_Press;
                    return SFC30XInput.Properties.Resources.__f1_Focus;
                case (int)VK.VK_F2:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f2;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f2_Press;
                    return SFC30XInput.Properties.Resources.__f2_Focus;
                case (int)VK.VK_F3:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f3;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f3_Press;
                    return SFC30XInput.Properties.Resources.__f3_Focus;
                case (int)VK.VK_F4:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f4;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f4_Press;
                    return SFC30XInput.Properties.Resources.__f4_Focus;
                case (int)VK.VK_F5:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f5;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f5_Press;
                    return SFC30XInput.Properties.Resources.__f5_Focus;
                case (int)VK.VK_F6:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f6;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f6_Press;
                    return SFC30XInput.Properties.Resources.__f6_Focus;
                case (int)VK.VK_F7:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f7;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f7_Press;
                    return SFC30XInput.Properties.Resources.__f7_Focus;
                case (int)VK.VK_F8:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f8;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f8_Press;
                    return SFC30XInput.Properties.Resources.__f8_Focus;
                case (int)VK.VK_F9:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f9;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f9_Press;
                    return SFC30XInput.Properties.Resources.__f9_Focus;
                case (int)VK.VK_F10:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f10;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f10_Press;
                    return SFC30XInput.Properties.Resources.__f10_Focus;
                case (int)VK.VK_F11:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f11;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f11_Press;
                    return SFC30XInput.Properties.Resources.__f11_Focus;
                case (int)VK.VK_F12:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f12;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f12_Press;
                    return SFC30XInput.Properties.Resources.__f12_Focus;


                // Editing keys below use the same state test. Each resource name is the plain
                // picture name with _Press or _Focus added.
                case (int)VK.VK_BACK:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__back;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__back_Press;
                    return SFC30XInput.Properties.Resources.__back_Focus;

                case (int)VK.VK_TAB:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__tab;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__tab_Press;
                    return SFC30XInput.Properties.Resources.__tab_Focus;

                case (int)VK.VK_RETURN:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__return;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__return_Press;
                    return SFC30XInput.Properties.Resources.__return_Focus;

                // This case uses the Windows Forms Keys.ShiftKey value (0x10) rather than a VK
                // member. Only the low byte reaches the switch, so a Shift id carrying a state
                // still lands here.
                case (int)Keys.ShiftKey:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__shift;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__shift_Press;
                    return SFC30XInput.Properties.Resources.__shift_Focus;
                case (int)VK.VK_CONTROL:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__ctrl;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__ctrl_Press;
                    return SFC30XInput.Properties.Resources.__ctrl_Focus;
                // Alt reads its state from bits 8 and 9 alone through the 0x300 mask, so any
                // higher bits are ignored: 0x000 is plain, 0x100 is pressed, and 0x200 or 0x300 is
                // focus. The other keys compare the whole of ResID >> 8 instead.
                case (int)VK.VK_MENU:
                    if ((ResID & 0x300) == 0x000)
                        return SFC30XInput.Properties.Resources.__alt;
                    else if ((ResID & 0x300) == 0x100)
                        return SFC30XInput.Properties.Resources.__alt_Press;
                    return SFC30XInput.Properties.Resources.__alt_Focus;

                case (int)VK.VK_PAUSE:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__Pause;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__Pause_Press;
                    return SFC30XInput.Properties.Resources.__Pause_Focus;

                case (int)VK.VK_CAPITAL:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__capital;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__capital_Press;
                    return SFC30XInput.Properties.Resources.__capital_Focus;

                case (int)VK.VK_ESCAPE:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__Esc;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__Esc_Press;
                    return SFC30XInput.Properties.Resources.__Esc_Focus;

                case (int)VK.VK_SPACE:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__space;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__space_Press;
                    return SFC30XInput.Properties.Resources.__space_Focus;

                case (int)VK.VK_END:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__End;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__End_Press;
                    return SFC30XInput.Properties.Resources.__End_Focus;
                case (int)VK.VK_HOME:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__Home;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__Home_Press;
                    return SFC30XInput.Properties.Resources.__Home_Focus;


                // Arrow keys each have their own three pictures, chosen by the same test on ResID
                // >> 8.
                case (int)VK.VK_LEFT:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__left;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__left_Press;
                    return SFC30XInput.Properties.Resources.__left_Focus;
                case (int)VK.VK_UP:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__up;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__up_Press;
                    return SFC30XInput.Properties.Resources.__up_Focus;
                case (int)VK.VK_RIGHT:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__right;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__right_Press;
                    return SFC30XInput.Properties.Resources.__right_Focus;
                case (int)VK.VK_DOWN:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__down;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__down_Press;
                    return SFC30XInput.Properties.Resources.__down_Focus;


                // Top-row digit keys, matched by their VK code in the low byte.
                case (int)VK.VK_0:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__0;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__0_Press;
                    return SFC30XInput.Properties.Resources.__0_Focus;
                case (int)VK.VK_1:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__1;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__1_Press;
                    return SFC30XInput.Properties.Resources.__1_Focus;
                case (int)VK.VK_2:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__2;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__2_Press;
                    return SFC30XInput.Properties.Resources.__2_Focus;
                case (int)VK.VK_3:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__3;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__3_Press;
                    return SFC30XInput.Properties.Resources.__3_Focus;
                case (int)VK.VK_4:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__4;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__4_Press;
                    return SFC30XInput.Properties.Resources.__4_Focus;
                case (int)VK.VK_5:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__5;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__5_Press;
                    return SFC30XInput.Properties.Resources.__5_Focus;
                case (int)VK.VK_6:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__6;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__6_Press;
                    return SFC30XInput.Properties.Resources.__6_Focus;
                case (int)VK.VK_7:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__7;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__7_Press;
                    return SFC30XInput.Properties.Resources.__7_Focus;
                case (int)VK.VK_8:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__8;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__8_Press;
                    return SFC30XInput.Properties.Resources.__8_Focus;
                case (int)VK.VK_9:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__9;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__9_Press;
                    return SFC30XInput.Properties.Resources.__9_Focus;



                // Numeric keypad digits have their own pictures, named num0 to num9, apart from
                // the top-row digits above.
                case (int)VK.VK_NUMPAD0:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num0;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num0_Press;
                    return SFC30XInput.Properties.Resources.__num0_Focus;
                case (int)VK.VK_NUMPAD1:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num1;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num1_Press;
                    return SFC30XInput.Properties.Resources.__num1_Focus;
                case (int)VK.VK_NUMPAD2:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num2;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num2_Press;
                    return SFC30XInput.Properties.Resources.__num2_Focus;
                case (int)VK.VK_NUMPAD3:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num3;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num3_Press;
                    return SFC30XInput.Properties.Resources.__num3_Focus;
                case (int)VK.VK_NUMPAD4:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num4;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num4_Press;
                    return SFC30XInput.Properties.Resources.__num4_Focus;
                case (int)VK.VK_NUMPAD5:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num5;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num5_Press;
                    return SFC30XInput.Properties.Resources.__num5_Focus;
                case (int)VK.VK_NUMPAD6:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num6;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num6_Press;
                    return SFC30XInput.Properties.Resources.__num6_Focus;
                case (int)VK.VK_NUMPAD7:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num7;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num7_Press;
                    return SFC30XInput.Properties.Resources.__num7_Focus;
                case (int)VK.VK_NUMPAD8:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num8;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num8_Press;
                    return SFC30XInput.Properties.Resources.__num8_Focus;
                case (int)VK.VK_NUMPAD9:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__num9;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__num9_Press;
                    return SFC30XInput.Properties.Resources.__num9_Focus;



                // Letter keys A to Z, each with plain, pressed and focus pictures. The plain Z
                // picture is also what the default case returns.
                case (int)VK.VK_A:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__a;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__a_Press;
                    return SFC30XInput.Properties.Resources.__a_Focus;
                case (int)VK.VK_B:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__b;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__b_Press;
                    return SFC30XInput.Properties.Resources.__b_Focus;
                case (int)VK.VK_C:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__c;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__c_Press;
                    return SFC30XInput.Properties.Resources.__c_Focus;
                case (int)VK.VK_D:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__d;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__d_Press;
                    return SFC30XInput.Properties.Resources.__d_Focus;
                case (int)VK.VK_E:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__e;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__e_Press;
                    return SFC30XInput.Properties.Resources.__e_Focus;
                case (int)VK.VK_F:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__f;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__f_Press;
                    return SFC30XInput.Properties.Resources.__f_Focus;
                case (int)VK.VK_G:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__g;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__g_Press;
                    return SFC30XInput.Properties.Resources.__g_Focus;
                case (int)VK.VK_H:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__h;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__h_Press;
                    return SFC30XInput.Properties.Resources.__h_Focus;
                case (int)VK.VK_I:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__i;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__i_Press;
                    return SFC30XInput.Properties.Resources.__i_Focus;
                case (int)VK.VK_J:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__j;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__j_Press;
                    return SFC30XInput.Properties.Resources.__j_Focus;
                case (int)VK.VK_K:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__k;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__k_Press;
                    return SFC30XInput.Properties.Resources.__k_Focus;
                case (int)VK.VK_L:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__l;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__l_Press;
                    return SFC30XInput.Properties.Resources.__l_Focus;
                case (int)VK.VK_M:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__m;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__m_Press;
                    return SFC30XInput.Properties.Resources.__m_Focus;
                case (int)VK.VK_N:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__n;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__n_Press;
                    return SFC30XInput.Properties.Resources.__n_Focus;
                case (int)VK.VK_O:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__o;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__o_Press;
                    return SFC30XInput.Properties.Resources.__o_Focus;
                case (int)VK.VK_P:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__p;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__p_Press;
                    return SFC30XInput.Properties.Resources.__p_Focus;
                case (int)VK.VK_Q:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__q;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__q_Press;
                    return SFC30XInput.Properties.Resources.__q_Focus;
                case (int)VK.VK_R:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__r;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__r_Press;
                    return SFC30XInput.Properties.Resources.__r_Focus;
                case (int)VK.VK_S:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__s;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__s_Press;
                    return SFC30XInput.Properties.Resources.__s_Focus;
                case (int)VK.VK_T:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__t;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__t_Press;
                    return SFC30XInput.Properties.Resources.__t_Focus;
                case (int)VK.VK_U:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__u;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__u_Press;
                    return SFC30XInput.Properties.Resources.__u_Focus;
                case (int)VK.VK_V:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__v;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__v_Press;
                    return SFC30XInput.Properties.Resources.__v_Focus;
                case (int)VK.VK_W:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__w;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__w_Press;
                    return SFC30XInput.Properties.Resources.__w_Focus;
                case (int)VK.VK_X:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__x;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__x_Press;
                    return SFC30XInput.Properties.Resources.__x_Focus;
                case (int)VK.VK_Y:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__y;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__y_Press;
                    return SFC30XInput.Properties.Resources.__y_Focus;
                case (int)VK.VK_Z:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__z;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__z_Press;
                    return SFC30XInput.Properties.Resources.__z_Focus;

                // Punctuation keys, matched by their VK code like the others. Their pictures are
                // named after the VK member.
                case (int)VK.VK_OEM_1:  //3 ;:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_1;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_1_Press;
                    return SFC30XInput.Properties.Resources.__oem_1_Focus;
                case (int)VK.VK_OEM_2:  //2 /?
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_2;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_2_Press;
                    return SFC30XInput.Properties.Resources.__oem_2_Focus;
                case (int)VK.VK_OEM_3:  //1 `~
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_3;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_3_Press;
                    return SFC30XInput.Properties.Resources.__oem_3_Focus;
                case (int)VK.VK_OEM_4:  //11 [{
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_4;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_4_Press;
                    return SFC30XInput.Properties.Resources.__oem_4_Focus;
                case (int)VK.VK_OEM_5:  //13 \|
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_5;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_5_Press;
                    return SFC30XInput.Properties.Resources.__oem_5_Focus;
                case (int)VK.VK_OEM_6:  //12 ]}
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_6;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_6_Press;
                    return SFC30XInput.Properties.Resources.__oem_6_Focus;
                case (int)VK.VK_OEM_7:  //4 '"
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_7;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_7_Press;
                    return SFC30XInput.Properties.Resources.__oem_7_Focus;
                case (int)VK.VK_OEM_MINUS://10 -_
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_minus;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_minus_Press;
                    return SFC30XInput.Properties.Resources.__oem_minus_Focus;
                case (int)VK.VK_OEM_PLUS:    //5 =+
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_plus;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_plus_Press;
                    return SFC30XInput.Properties.Resources.__oem_plus_Focus;
                case (int)VK.VK_OEM_COMMA: //8 ,<
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_Comma;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_Comma_Press;
                    return SFC30XInput.Properties.Resources.__oem_Comma_Focus;
                case (int)VK.VK_OEM_PERIOD://9 .>
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__oem_Period;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__oem_Period_Press;
                    return SFC30XInput.Properties.Resources.__oem_Period_Focus;   
                // Application key, then the editing and paging keys, all with the same three-state
                // pattern.
                case (int)VK.VK_APPS:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__app;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__app_Press;
                    return SFC30XInput.Properties.Resources.__app_Focus;

                case (int)VK.VK_DELETE:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__Del;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__Del_Press;
                    return SFC30XInput.Properties.Resources.__Del_Focus;

                case (int)VK.VK_INSERT:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__Ins;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__Ins_Press;
                    return SFC30XInput.Properties.Resources.__Ins_Focus;

                case (int)VK.VK_NEXT:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__PgDn;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__PgDn_Press;
                    return SFC30XInput.Properties.Resources.__PgDn_Focus;

                case (int)VK.VK_PRIOR:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__PgUp;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__PgUp_Press;
                    return SFC30XInput.Properties.Resources.__PgUp_Focus;


                // Keypad operators and Num Lock, each picked by the low byte and then by the
                // shifted state.
                case (int)VK.VK_MULTIPLY:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__mul;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__mul_Press;
                    return SFC30XInput.Properties.Resources.__mul_Focus;
                case (int)VK.VK_DIVIDE:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__div;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__div_Press;
                    return SFC30XInput.Properties.Resources.__div_Focus;
                case (int)VK.VK_NUMLOCK:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__NmLk;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__NmLk_Press;
                    return SFC30XInput.Properties.Resources.__NmLk_Focus;

                case (int)VK.VK_DECIMAL:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__decimal;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__decimal_Press;
                    return SFC30XInput.Properties.Resources.__decimal_Focus;
                case (int)VK.VK_SUBTRACT:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__sub;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__sub_Press;
                    return SFC30XInput.Properties.Resources.__sub_Focus;
                case (int)VK.VK_ADD:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.__add;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.__add_Press;
                    return SFC30XInput.Properties.Resources.__add_Focus;

                // VK_NULL gives the generic Button picture in all three states. The default case,
                // by contrast, always gives the plain Z key picture.
                case (int)VK.VK_NULL:
                    if (ResID >> 8 == 0)
                        return SFC30XInput.Properties.Resources.Button;
                    else if (ResID >> 8 == 1)
                        return SFC30XInput.Properties.Resources.Button_Press;
                    return SFC30XInput.Properties.Resources.Button_Focus;

                // Both stick ids share one picture set. Like Alt, their state comes only from bits
                // 8 and 9, so 0x200 and 0x300 both give the focus picture.
                case (int)VK.VK_JOYLR:
                case (int)VK.VK_JOYLL:
                    if ((ResID & 0x300) == 0)
                        return SFC30XInput.Properties.Resources.joy;
                    else if ((ResID & 0x300) == 0x100)
                        return SFC30XInput.Properties.Resources.joy_Press;
                    return SFC30XInput.Properties.Resources.joy_Focus;

                // Any index with no case returns the plain Z key picture, whatever the state bits
                // hold. This includes 0x30000-range ids that match no pair.
                default:
                    return SFC30XInput.Properties.Resources.__z;
            }
        }

        /// <summary>
        /// One flag per controller icon, indexed by focusIconIdx. While the flag for the focused
        /// icon is true, ProcessCmdKey swallows every key without mapping it. The array has four
        /// entries, so focusIconIdx must stay between 0 and 3.
        /// </summary>
        private bool[] xinput_mode = new bool[4];
       
       
      

        
        /// <summary>
        /// Mapping slots in the order they are filled. focusIdx indexes this list, the byte array
        /// from GetKeycodeFromGuid and AssignmentsItem alike, so all three must line up by position
        /// and the byte array must be at least as long as this list.
        /// </summary>
        List<ImageButton> MappingButtons = new List<ImageButton>();
        /// <summary>
        /// Key names in the [Assignments] section, one per slot, in MappingButtons order.
        /// ProcessCmdKey stores the full key code, modifier flags included, under the name at
        /// focusIdx.
        /// </summary>
        List<String> AssignmentsItem = new List<string>();
 
        /// <summary>
        /// Stick buttons that follow the focus of two slots: buttonJoyL goes with slot 14 and
        /// buttonJoyR with slot 15. They take focus when their slot does and go back to Normal once
        /// it is mapped.
        /// </summary>
        ImageButton buttonJoyL;
        ImageButton buttonJoyR;

        
        /// <summary>
        /// Slot that is waiting for a key, or -1 when none is. ProcessCmdKey moves it forward one
        /// slot for each mapped key.
        /// </summary>
        int focusIdx = -1;
        /// <summary>
        /// Selected controller icon. It picks the xinput_mode flag that can block mapping and the
        /// IniList entry that receives the saved keys.
        /// </summary>
        int focusIconIdx = 0;

        /// <summary>
        /// Counts calls to ProcessCmdKey. Only a call that brings the count to 1 can map a key; any
        /// call that finds it already at 1 or more is swallowed.
        /// </summary>
        int key_cnt=0;

        /// <summary>
        /// Catches keys before the form's normal handling. Returning true marks a key as handled,
        /// so it never reaches the focused control, and returning false lets normal processing go
        /// on. A mapped key is written to the controller's byte array and to the ini entry, its
        /// slot is redrawn as Normal, and focus passes to the next slot, so pressing keys in turn
        /// fills the slots in order.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData holds the key code in its low bits and the modifier flags above them. For
            // example, Keys.Control | Keys.A is 0x20041: this full value goes to
            // SetButtonImageStatus and to the ini, while the byte array keeps only 0x41.
            int keycode=(int)keyData;
            // The count rises before any test, so bare modifier presses and swallowed keys raise
            // it too.
            key_cnt++;
            // In XInput mode for the focused icon, or on any call after the first counted one, the
            // key is swallowed and nothing is stored.
            if (xinput_mode[focusIconIdx] || key_cnt>1)
                return true;
            // A bare Shift, Ctrl or Alt press arrives with its own modifier flag set, for example
            // Keys.Shift | Keys.ShiftKey. Returning false passes it on unmapped, so a modifier on
            // its own is never assigned, but the count above has already gone up.
            if (keycode == (int)(Keys.Shift | Keys.ShiftKey) ||
                keycode == (int)(Keys.Control | Keys.ControlKey) ||
                keycode == (int)(Keys.Alt | Keys.Menu))
                return false;
            
            // With no controller in deviceGuidList there is nothing to map to, so the key is
            // swallowed.
            if (deviceGuidList.Count == 0)
                return true;
            // No slot is selected, so the user is asked to pick one and the key is swallowed
            // without being stored.
            if(focusIdx == -1)
            {
                System.Windows.Forms.MessageBox.Show("Please select one button for mapping!");
                return true;
            }
            // Redraw the current slot as Normal, passing it the full key code that was just
            // pressed.
            ImageButton btn = MappingButtons[focusIdx];
            SetButtonImageStatus(btn, keycode, buttonStatus.Normal);
            // Slots 14 and 15 also take focus off their matching stick button, so it doesn't stay
            // highlighted after its slot is mapped.
            if (focusIdx == 14)
            {
                buttonJoyL.SetButtonStatus(buttonStatus.Normal);
            }
            else if (focusIdx == 15)
            {
                buttonJoyR.SetButtonStatus(buttonStatus.Normal);
            }

            // Byte array for the focused controller, indexed by slot. When it is null, the slot
            // picture still changes and focus still moves on, but the key is not stored in the
            // array or the ini.
            byte[] bt = GetKeycodeFromGuid(focusControllerGuid);
            if (bt != null)
            {
                // The cast keeps only the low byte, so Keys.Shift | Keys.A (0x10041) is stored as
                // 0x41 here, while the ini value written next keeps 0x10041.
                bt[focusIdx] = (byte)keycode;
                IniList[focusIconIdx].SetInt("[Assignments]", AssignmentsItem[focusIdx],keycode);             
            }


            // Step to the next slot. MappingButtons.Count is the bound, so the same index stays
            // valid for AssignmentsItem and the byte array on the next key.
            focusIdx++;
            // After the last slot, index 23, focusIdx goes back to -1 and mapping stops.
            if (focusIdx < MappingButtons.Count)
            {
                btn = MappingButtons[focusIdx];
                // Give the next slot focus, and for slots 14 and 15 give it to the matching stick
                // button as well.
                btn.SetButtonStatus(buttonStatus.Focus);
                if (focusIdx == 14)
                {
                    buttonJoyL.SetButtonStatus(buttonStatus.Focus);
                }
                else if (focusIdx == 15)
                {
                    buttonJoyR.SetButtonStatus(buttonStatus.Focus);
                }
            }
            else
            {
                    // No slots are left, so the selection is cleared. A later key that gets past
                    // the earlier tests then shows the selection message instead of overwriting a
                    // slot.
                    focusIdx = -1;
            }
            // Every path past the modifier test returns true, so keys used for mapping never reach
            // the form's controls.
            return true;
 
        }


    }
}
