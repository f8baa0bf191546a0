namespace SFC30XInput.Properties
{
    /// <summary>
    /// Typed access to the program's resources (Resources.resx): the button and background
    /// pictures, the tray icon XPad and the texts SetupDialog shows.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("SFC30XInput.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Button
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Button"); }
        }

        internal static System.Drawing.Bitmap ButtonNormal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ButtonNormal"); }
        }

        internal static System.Drawing.Bitmap Button_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Button_Focus"); }
        }

        internal static System.Drawing.Bitmap Button_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Button_Press"); }
        }

        internal static string Downloading
        {
            get { return ResourceManager.GetString("Downloading"); }
        }

        internal static string InstallComplete
        {
            get { return ResourceManager.GetString("InstallComplete"); }
        }

        internal static string InstallFailed
        {
            get { return ResourceManager.GetString("InstallFailed"); }
        }

        internal static string Installing
        {
            get { return ResourceManager.GetString("Installing"); }
        }

        internal static System.Drawing.Bitmap M30_focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("M30_focus"); }
        }

        internal static System.Drawing.Bitmap M30_nomal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("M30_nomal"); }
        }

        internal static System.Drawing.Bitmap MainBg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MainBg"); }
        }

        internal static System.Drawing.Bitmap MainBgConnected
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MainBgConnected"); }
        }

        internal static System.Drawing.Bitmap N30Pro2_focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("N30Pro2_focus"); }
        }

        internal static System.Drawing.Bitmap N30Pro2_nomal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("N30Pro2_nomal"); }
        }

        internal static System.Drawing.Bitmap N30_Arcade_focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("N30_Arcade_focus"); }
        }

        internal static System.Drawing.Bitmap N30_Arcade_nomal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("N30_Arcade_nomal"); }
        }

        internal static string OpeningInstaller
        {
            get { return ResourceManager.GetString("OpeningInstaller"); }
        }

        internal static System.Drawing.Bitmap Setup
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Setup"); }
        }

        internal static System.Drawing.Bitmap SetupBg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SetupBg"); }
        }

        internal static System.Drawing.Bitmap SetupOver
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SetupOver"); }
        }

        internal static string SetupVBusDriver
        {
            get { return ResourceManager.GetString("SetupVBusDriver"); }
        }

        internal static System.Drawing.Icon XPad
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("XPad"); }
        }

        internal static System.Drawing.Bitmap XinputBg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("XinputBg"); }
        }

        internal static System.Drawing.Bitmap __0
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__0"); }
        }

        internal static System.Drawing.Bitmap __0_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__0_Focus"); }
        }

        internal static System.Drawing.Bitmap __0_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__0_Press"); }
        }

        internal static System.Drawing.Bitmap __1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__1"); }
        }

        internal static System.Drawing.Bitmap __1_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__1_Focus"); }
        }

        internal static System.Drawing.Bitmap __1_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__1_Press"); }
        }

        internal static System.Drawing.Bitmap __2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__2"); }
        }

        internal static System.Drawing.Bitmap __2_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__2_Focus"); }
        }

        internal static System.Drawing.Bitmap __2_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__2_Press"); }
        }

        internal static System.Drawing.Bitmap __3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__3"); }
        }

        internal static System.Drawing.Bitmap __3_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__3_Focus"); }
        }

        internal static System.Drawing.Bitmap __3_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__3_Press"); }
        }

        internal static System.Drawing.Bitmap __4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__4"); }
        }

        internal static System.Drawing.Bitmap __4_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__4_Focus"); }
        }

        internal static System.Drawing.Bitmap __4_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__4_Press"); }
        }

        internal static System.Drawing.Bitmap __5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__5"); }
        }

        internal static System.Drawing.Bitmap __5_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__5_Focus"); }
        }

        internal static System.Drawing.Bitmap __5_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__5_Press"); }
        }

        internal static System.Drawing.Bitmap __6
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__6"); }
        }

        internal static System.Drawing.Bitmap __6_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__6_Focus"); }
        }

        internal static System.Drawing.Bitmap __6_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__6_Press"); }
        }

        internal static System.Drawing.Bitmap __7
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__7"); }
        }

        internal static System.Drawing.Bitmap __7_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__7_Focus"); }
        }

        internal static System.Drawing.Bitmap __7_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__7_Press"); }
        }

        internal static System.Drawing.Bitmap __8
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__8"); }
        }

        internal static System.Drawing.Bitmap __8_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__8_Focus"); }
        }

        internal static System.Drawing.Bitmap __8_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__8_Press"); }
        }

        internal static System.Drawing.Bitmap __9
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__9"); }
        }

        internal static System.Drawing.Bitmap __9_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__9_Focus"); }
        }

        internal static System.Drawing.Bitmap __9_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__9_Press"); }
        }

        internal static System.Drawing.Bitmap __Del
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Del"); }
        }

        internal static System.Drawing.Bitmap __Del_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Del_Focus"); }
        }

        internal static System.Drawing.Bitmap __Del_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Del_Press"); }
        }

        internal static System.Drawing.Bitmap __End
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__End"); }
        }

        internal static System.Drawing.Bitmap __End_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__End_Focus"); }
        }

        internal static System.Drawing.Bitmap __End_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__End_Press"); }
        }

        internal static System.Drawing.Bitmap __Esc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Esc"); }
        }

        internal static System.Drawing.Bitmap __Esc_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Esc_Focus"); }
        }

        internal static System.Drawing.Bitmap __Esc_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Esc_Press"); }
        }

        internal static System.Drawing.Bitmap __Home
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Home"); }
        }

        internal static System.Drawing.Bitmap __Home_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Home_Focus"); }
        }

        internal static System.Drawing.Bitmap __Home_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Home_Press"); }
        }

        internal static System.Drawing.Bitmap __Ins
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Ins"); }
        }

        internal static System.Drawing.Bitmap __Ins_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Ins_Focus"); }
        }

        internal static System.Drawing.Bitmap __Ins_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Ins_Press"); }
        }

        internal static System.Drawing.Bitmap __NmLk
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__NmLk"); }
        }

        internal static System.Drawing.Bitmap __NmLk_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__NmLk_Focus"); }
        }

        internal static System.Drawing.Bitmap __NmLk_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__NmLk_Press"); }
        }

        internal static System.Drawing.Bitmap __Pause
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Pause"); }
        }

        internal static System.Drawing.Bitmap __Pause_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Pause_Focus"); }
        }

        internal static System.Drawing.Bitmap __Pause_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__Pause_Press"); }
        }

        internal static System.Drawing.Bitmap __PgDn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__PgDn"); }
        }

        internal static System.Drawing.Bitmap __PgDn_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__PgDn_Focus"); }
        }

        internal static System.Drawing.Bitmap __PgDn_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__PgDn_Press"); }
        }

        internal static System.Drawing.Bitmap __PgUp
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__PgUp"); }
        }

        internal static System.Drawing.Bitmap __PgUp_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__PgUp_Focus"); }
        }

        internal static System.Drawing.Bitmap __PgUp_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__PgUp_Press"); }
        }

        internal static System.Drawing.Bitmap __a
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__a"); }
        }

        internal static System.Drawing.Bitmap __a_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__a_Focus"); }
        }

        internal static System.Drawing.Bitmap __a_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__a_Press"); }
        }

        internal static System.Drawing.Bitmap __add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__add"); }
        }

        internal static System.Drawing.Bitmap __add_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__add_Focus"); }
        }

        internal static System.Drawing.Bitmap __add_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__add_Press"); }
        }

        internal static System.Drawing.Bitmap __alt
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__alt"); }
        }

        internal static System.Drawing.Bitmap __alt_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__alt_Focus"); }
        }

        internal static System.Drawing.Bitmap __alt_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__alt_Press"); }
        }

        internal static System.Drawing.Bitmap __app
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__app"); }
        }

        internal static System.Drawing.Bitmap __app_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__app_Focus"); }
        }

        internal static System.Drawing.Bitmap __app_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__app_Press"); }
        }

        internal static System.Drawing.Bitmap __b
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__b"); }
        }

        internal static System.Drawing.Bitmap __b_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__b_Focus"); }
        }

        internal static System.Drawing.Bitmap __b_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__b_Press"); }
        }

        internal static System.Drawing.Bitmap __back
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__back"); }
        }

        internal static System.Drawing.Bitmap __back_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__back_Focus"); }
        }

        internal static System.Drawing.Bitmap __back_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__back_Press"); }
        }

        internal static System.Drawing.Bitmap __c
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__c"); }
        }

        internal static System.Drawing.Bitmap __c_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__c_Focus"); }
        }

        internal static System.Drawing.Bitmap __c_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__c_Press"); }
        }

        internal static System.Drawing.Bitmap __capital
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__capital"); }
        }

        internal static System.Drawing.Bitmap __capital_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__capital_Focus"); }
        }

        internal static System.Drawing.Bitmap __capital_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__capital_Press"); }
        }

        internal static System.Drawing.Bitmap __clear
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__clear"); }
        }

        internal static System.Drawing.Bitmap __clear_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__clear_Focus"); }
        }

        internal static System.Drawing.Bitmap __close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__close"); }
        }

        internal static System.Drawing.Bitmap __close_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__close_Focus"); }
        }

        internal static System.Drawing.Bitmap __ctrl
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__ctrl"); }
        }

        internal static System.Drawing.Bitmap __ctrl_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__ctrl_Focus"); }
        }

        internal static System.Drawing.Bitmap __ctrl_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__ctrl_Press"); }
        }

        internal static System.Drawing.Bitmap __d
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__d"); }
        }

        internal static System.Drawing.Bitmap __d_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__d_Focus"); }
        }

        internal static System.Drawing.Bitmap __d_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__d_Press"); }
        }

        internal static System.Drawing.Bitmap __decimal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__decimal"); }
        }

        internal static System.Drawing.Bitmap __decimal_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__decimal_Focus"); }
        }

        internal static System.Drawing.Bitmap __decimal_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__decimal_Press"); }
        }

        internal static System.Drawing.Bitmap __div
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__div"); }
        }

        internal static System.Drawing.Bitmap __div_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__div_Focus"); }
        }

        internal static System.Drawing.Bitmap __div_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__div_Press"); }
        }

        internal static System.Drawing.Bitmap __down
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__down"); }
        }

        internal static System.Drawing.Bitmap __down_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__down_Focus"); }
        }

        internal static System.Drawing.Bitmap __down_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__down_Press"); }
        }

        internal static System.Drawing.Bitmap __e
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__e"); }
        }

        internal static System.Drawing.Bitmap __e_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__e_Focus"); }
        }

        internal static System.Drawing.Bitmap __e_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__e_Press"); }
        }

        internal static System.Drawing.Bitmap __f
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f"); }
        }

        internal static System.Drawing.Bitmap __f1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f1"); }
        }

        internal static System.Drawing.Bitmap __f10
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f10"); }
        }

        internal static System.Drawing.Bitmap __f10_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f10_Focus"); }
        }

        internal static System.Drawing.Bitmap __f10_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f10_Press"); }
        }

        internal static System.Drawing.Bitmap __f11
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f11"); }
        }

        internal static System.Drawing.Bitmap __f11_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f11_Focus"); }
        }

        internal static System.Drawing.Bitmap __f11_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f11_Press"); }
        }

        internal static System.Drawing.Bitmap __f12
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f12"); }
        }

        internal static System.Drawing.Bitmap __f12_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f12_Focus"); }
        }

        internal static System.Drawing.Bitmap __f12_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f12_Press"); }
        }

        internal static System.Drawing.Bitmap __f1_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f1_Focus"); }
        }

        internal static System.Drawing.Bitmap __f1_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f1_Press"); }
        }

        internal static System.Drawing.Bitmap __f2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f2"); }
        }

        internal static System.Drawing.Bitmap __f2_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f2_Focus"); }
        }

        internal static System.Drawing.Bitmap __f2_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f2_Press"); }
        }

        internal static System.Drawing.Bitmap __f3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f3"); }
        }

        internal static System.Drawing.Bitmap __f3_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f3_Focus"); }
        }

        internal static System.Drawing.Bitmap __f3_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f3_Press"); }
        }

        internal static System.Drawing.Bitmap __f4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f4"); }
        }

        internal static System.Drawing.Bitmap __f4_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f4_Focus"); }
        }

        internal static System.Drawing.Bitmap __f4_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f4_Press"); }
        }

        internal static System.Drawing.Bitmap __f5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f5"); }
        }

        internal static System.Drawing.Bitmap __f5_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f5_Focus"); }
        }

        internal static System.Drawing.Bitmap __f5_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f5_Press"); }
        }

        internal static System.Drawing.Bitmap __f6
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f6"); }
        }

        internal static System.Drawing.Bitmap __f6_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f6_Focus"); }
        }

        internal static System.Drawing.Bitmap __f6_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f6_Press"); }
        }

        internal static System.Drawing.Bitmap __f7
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f7"); }
        }

        internal static System.Drawing.Bitmap __f7_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f7_Focus"); }
        }

        internal static System.Drawing.Bitmap __f7_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f7_Press"); }
        }

        internal static System.Drawing.Bitmap __f8
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f8"); }
        }

        internal static System.Drawing.Bitmap __f8_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f8_Focus"); }
        }

        internal static System.Drawing.Bitmap __f8_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f8_Press"); }
        }

        internal static System.Drawing.Bitmap __f9
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f9"); }
        }

        internal static System.Drawing.Bitmap __f9_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f9_Focus"); }
        }

        internal static System.Drawing.Bitmap __f9_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f9_Press"); }
        }

        internal static System.Drawing.Bitmap __f_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f_Focus"); }
        }

        internal static System.Drawing.Bitmap __f_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__f_Press"); }
        }

        internal static System.Drawing.Bitmap __fc30
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__fc30"); }
        }

        internal static System.Drawing.Bitmap __fc30_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__fc30_Focus"); }
        }

        internal static System.Drawing.Bitmap __fc30pro
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__fc30pro"); }
        }

        internal static System.Drawing.Bitmap __fc30pro_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__fc30pro_Focus"); }
        }

        internal static System.Drawing.Bitmap __fcArcadeJS
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__fcArcadeJS"); }
        }

        internal static System.Drawing.Bitmap __fcArcadeJS_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__fcArcadeJS_Focus"); }
        }

        internal static System.Drawing.Bitmap __g
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__g"); }
        }

        internal static System.Drawing.Bitmap __g_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__g_Focus"); }
        }

        internal static System.Drawing.Bitmap __g_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__g_Press"); }
        }

        internal static System.Drawing.Bitmap __h
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__h"); }
        }

        internal static System.Drawing.Bitmap __h_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__h_Focus"); }
        }

        internal static System.Drawing.Bitmap __h_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__h_Press"); }
        }

        internal static System.Drawing.Bitmap __i
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__i"); }
        }

        internal static System.Drawing.Bitmap __i_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__i_Focus"); }
        }

        internal static System.Drawing.Bitmap __i_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__i_Press"); }
        }

        internal static System.Drawing.Bitmap __j
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__j"); }
        }

        internal static System.Drawing.Bitmap __j_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__j_Focus"); }
        }

        internal static System.Drawing.Bitmap __j_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__j_Press"); }
        }

        internal static System.Drawing.Bitmap __k
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__k"); }
        }

        internal static System.Drawing.Bitmap __k_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__k_Focus"); }
        }

        internal static System.Drawing.Bitmap __k_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__k_Press"); }
        }

        internal static System.Drawing.Bitmap __l
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__l"); }
        }

        internal static System.Drawing.Bitmap __l_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__l_Focus"); }
        }

        internal static System.Drawing.Bitmap __l_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__l_Press"); }
        }

        internal static System.Drawing.Bitmap __left
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__left"); }
        }

        internal static System.Drawing.Bitmap __left_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__left_Focus"); }
        }

        internal static System.Drawing.Bitmap __left_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__left_Press"); }
        }

        internal static System.Drawing.Bitmap __load
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__load"); }
        }

        internal static System.Drawing.Bitmap __load_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__load_Focus"); }
        }

        internal static System.Drawing.Bitmap __m
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__m"); }
        }

        internal static System.Drawing.Bitmap __m_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__m_Focus"); }
        }

        internal static System.Drawing.Bitmap __m_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__m_Press"); }
        }

        internal static System.Drawing.Bitmap __min
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__min"); }
        }

        internal static System.Drawing.Bitmap __min_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__min_Focus"); }
        }

        internal static System.Drawing.Bitmap __mul
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__mul"); }
        }

        internal static System.Drawing.Bitmap __mul_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__mul_Focus"); }
        }

        internal static System.Drawing.Bitmap __mul_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__mul_Press"); }
        }

        internal static System.Drawing.Bitmap __n
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__n"); }
        }

        internal static System.Drawing.Bitmap __n64
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__n64"); }
        }

        internal static System.Drawing.Bitmap __n64_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__n64_Focus"); }
        }

        internal static System.Drawing.Bitmap __n_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__n_Focus"); }
        }

        internal static System.Drawing.Bitmap __n_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__n_Press"); }
        }

        internal static System.Drawing.Bitmap __nes30
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__nes30"); }
        }

        internal static System.Drawing.Bitmap __nes30_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__nes30_Focus"); }
        }

        internal static System.Drawing.Bitmap __nes30pro
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__nes30pro"); }
        }

        internal static System.Drawing.Bitmap __nes30pro_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__nes30pro_Focus"); }
        }

        internal static System.Drawing.Bitmap __num0
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num0"); }
        }

        internal static System.Drawing.Bitmap __num0_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num0_Focus"); }
        }

        internal static System.Drawing.Bitmap __num0_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num0_Press"); }
        }

        internal static System.Drawing.Bitmap __num1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num1"); }
        }

        internal static System.Drawing.Bitmap __num1_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num1_Focus"); }
        }

        internal static System.Drawing.Bitmap __num1_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num1_Press"); }
        }

        internal static System.Drawing.Bitmap __num2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num2"); }
        }

        internal static System.Drawing.Bitmap __num2_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num2_Focus"); }
        }

        internal static System.Drawing.Bitmap __num2_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num2_Press"); }
        }

        internal static System.Drawing.Bitmap __num3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num3"); }
        }

        internal static System.Drawing.Bitmap __num3_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num3_Focus"); }
        }

        internal static System.Drawing.Bitmap __num3_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num3_Press"); }
        }

        internal static System.Drawing.Bitmap __num4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num4"); }
        }

        internal static System.Drawing.Bitmap __num4_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num4_Focus"); }
        }

        internal static System.Drawing.Bitmap __num4_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num4_Press"); }
        }

        internal static System.Drawing.Bitmap __num5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num5"); }
        }

        internal static System.Drawing.Bitmap __num5_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num5_Focus"); }
        }

        internal static System.Drawing.Bitmap __num5_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num5_Press"); }
        }

        internal static System.Drawing.Bitmap __num6
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num6"); }
        }

        internal static System.Drawing.Bitmap __num6_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num6_Focus"); }
        }

        internal static System.Drawing.Bitmap __num6_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num6_Press"); }
        }

        internal static System.Drawing.Bitmap __num7
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num7"); }
        }

        internal static System.Drawing.Bitmap __num7_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num7_Focus"); }
        }

        internal static System.Drawing.Bitmap __num7_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num7_Press"); }
        }

        internal static System.Drawing.Bitmap __num8
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num8"); }
        }

        internal static System.Drawing.Bitmap __num8_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num8_Focus"); }
        }

        internal static System.Drawing.Bitmap __num8_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num8_Press"); }
        }

        internal static System.Drawing.Bitmap __num9
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num9"); }
        }

        internal static System.Drawing.Bitmap __num9_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num9_Focus"); }
        }

        internal static System.Drawing.Bitmap __num9_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__num9_Press"); }
        }

        internal static System.Drawing.Bitmap __o
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__o"); }
        }

        internal static System.Drawing.Bitmap __o_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__o_Focus"); }
        }

        internal static System.Drawing.Bitmap __o_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__o_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_1"); }
        }

        internal static System.Drawing.Bitmap __oem_1_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_1_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_1_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_1_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_2"); }
        }

        internal static System.Drawing.Bitmap __oem_2_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_2_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_2_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_2_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_3"); }
        }

        internal static System.Drawing.Bitmap __oem_3_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_3_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_3_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_3_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_4
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_4"); }
        }

        internal static System.Drawing.Bitmap __oem_4_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_4_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_4_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_4_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_5
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_5"); }
        }

        internal static System.Drawing.Bitmap __oem_5_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_5_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_5_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_5_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_6
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_6"); }
        }

        internal static System.Drawing.Bitmap __oem_6_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_6_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_6_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_6_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_7
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_7"); }
        }

        internal static System.Drawing.Bitmap __oem_7_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_7_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_7_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_7_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_Comma
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_Comma"); }
        }

        internal static System.Drawing.Bitmap __oem_Comma_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_Comma_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_Comma_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_Comma_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_Period
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_Period"); }
        }

        internal static System.Drawing.Bitmap __oem_Period_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_Period_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_Period_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_Period_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_minus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_minus"); }
        }

        internal static System.Drawing.Bitmap __oem_minus_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_minus_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_minus_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_minus_Press"); }
        }

        internal static System.Drawing.Bitmap __oem_plus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_plus"); }
        }

        internal static System.Drawing.Bitmap __oem_plus_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_plus_Focus"); }
        }

        internal static System.Drawing.Bitmap __oem_plus_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__oem_plus_Press"); }
        }

        internal static System.Drawing.Bitmap __p
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__p"); }
        }

        internal static System.Drawing.Bitmap __p_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__p_Focus"); }
        }

        internal static System.Drawing.Bitmap __p_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__p_Press"); }
        }

        internal static System.Drawing.Bitmap __q
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__q"); }
        }

        internal static System.Drawing.Bitmap __q_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__q_Focus"); }
        }

        internal static System.Drawing.Bitmap __q_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__q_Press"); }
        }

        internal static System.Drawing.Bitmap __r
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__r"); }
        }

        internal static System.Drawing.Bitmap __r_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__r_Focus"); }
        }

        internal static System.Drawing.Bitmap __r_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__r_Press"); }
        }

        internal static System.Drawing.Bitmap __return
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__return"); }
        }

        internal static System.Drawing.Bitmap __return_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__return_Focus"); }
        }

        internal static System.Drawing.Bitmap __return_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__return_Press"); }
        }

        internal static System.Drawing.Bitmap __right
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__right"); }
        }

        internal static System.Drawing.Bitmap __right_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__right_Focus"); }
        }

        internal static System.Drawing.Bitmap __right_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__right_Press"); }
        }

        internal static System.Drawing.Bitmap __s
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__s"); }
        }

        internal static System.Drawing.Bitmap __s_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__s_Focus"); }
        }

        internal static System.Drawing.Bitmap __s_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__s_Press"); }
        }

        internal static System.Drawing.Bitmap __save
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__save"); }
        }

        internal static System.Drawing.Bitmap __save_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__save_Focus"); }
        }

        internal static System.Drawing.Bitmap __sfc30
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__sfc30"); }
        }

        internal static System.Drawing.Bitmap __sfc30_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__sfc30_Focus"); }
        }

        internal static System.Drawing.Bitmap __shift
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__shift"); }
        }

        internal static System.Drawing.Bitmap __shift_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__shift_Focus"); }
        }

        internal static System.Drawing.Bitmap __shift_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__shift_Press"); }
        }

        internal static System.Drawing.Bitmap __snes30
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__snes30"); }
        }

        internal static System.Drawing.Bitmap __snes30_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__snes30_Focus"); }
        }

        internal static System.Drawing.Bitmap __space
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__space"); }
        }

        internal static System.Drawing.Bitmap __space_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__space_Focus"); }
        }

        internal static System.Drawing.Bitmap __space_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__space_Press"); }
        }

        internal static System.Drawing.Bitmap __sub
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__sub"); }
        }

        internal static System.Drawing.Bitmap __sub_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__sub_Focus"); }
        }

        internal static System.Drawing.Bitmap __sub_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__sub_Press"); }
        }

        internal static System.Drawing.Bitmap __t
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__t"); }
        }

        internal static System.Drawing.Bitmap __t_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__t_Focus"); }
        }

        internal static System.Drawing.Bitmap __t_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__t_Press"); }
        }

        internal static System.Drawing.Bitmap __tab
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__tab"); }
        }

        internal static System.Drawing.Bitmap __tab_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__tab_Focus"); }
        }

        internal static System.Drawing.Bitmap __tab_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__tab_Press"); }
        }

        internal static System.Drawing.Bitmap __u
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__u"); }
        }

        internal static System.Drawing.Bitmap __u_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__u_Focus"); }
        }

        internal static System.Drawing.Bitmap __u_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__u_Press"); }
        }

        internal static System.Drawing.Bitmap __up
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__up"); }
        }

        internal static System.Drawing.Bitmap __up_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__up_Focus"); }
        }

        internal static System.Drawing.Bitmap __up_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__up_Press"); }
        }

        internal static System.Drawing.Bitmap __v
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__v"); }
        }

        internal static System.Drawing.Bitmap __v_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__v_Focus"); }
        }

        internal static System.Drawing.Bitmap __v_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__v_Press"); }
        }

        internal static System.Drawing.Bitmap __w
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__w"); }
        }

        internal static System.Drawing.Bitmap __w_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__w_Focus"); }
        }

        internal static System.Drawing.Bitmap __w_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__w_Press"); }
        }

        internal static System.Drawing.Bitmap __x
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__x"); }
        }

        internal static System.Drawing.Bitmap __x_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__x_Focus"); }
        }

        internal static System.Drawing.Bitmap __x_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__x_Press"); }
        }

        internal static System.Drawing.Bitmap __y
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__y"); }
        }

        internal static System.Drawing.Bitmap __y_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__y_Focus"); }
        }

        internal static System.Drawing.Bitmap __y_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__y_Press"); }
        }

        internal static System.Drawing.Bitmap __z
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__z"); }
        }

        internal static System.Drawing.Bitmap __z_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__z_Focus"); }
        }

        internal static System.Drawing.Bitmap __z_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__z_Press"); }
        }

        internal static System.Drawing.Bitmap __zero
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__zero"); }
        }

        internal static System.Drawing.Bitmap __zero_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("__zero_Focus"); }
        }

        internal static System.Drawing.Bitmap a_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("a_xbox360"); }
        }

        internal static System.Drawing.Bitmap a_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("a_xbox3601"); }
        }

        internal static System.Drawing.Bitmap about
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about"); }
        }

        internal static System.Drawing.Bitmap about_Over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about_Over"); }
        }

        internal static System.Drawing.Bitmap b_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("b_xbox360"); }
        }

        internal static System.Drawing.Bitmap b_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("b_xbox3601"); }
        }

        internal static System.Drawing.Bitmap down_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("down_xbox360"); }
        }

        internal static System.Drawing.Bitmap down_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("down_xbox3601"); }
        }

        internal static System.Drawing.Bitmap joy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("joy"); }
        }

        internal static System.Drawing.Bitmap joy_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("joy_Focus"); }
        }

        internal static System.Drawing.Bitmap joy_Press
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("joy_Press"); }
        }

        internal static System.Drawing.Bitmap joyl_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("joyl_xbox360"); }
        }

        internal static System.Drawing.Bitmap joyl_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("joyl_xbox3601"); }
        }

        internal static System.Drawing.Bitmap joyr_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("joyr_xbox360"); }
        }

        internal static System.Drawing.Bitmap joyr_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("joyr_xbox3601"); }
        }

        internal static System.Drawing.Bitmap keyboardmode
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("keyboardmode"); }
        }

        internal static System.Drawing.Bitmap keyboardmode_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("keyboardmode_Focus"); }
        }

        internal static System.Drawing.Bitmap keyboardmode_Over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("keyboardmode_Over"); }
        }

        internal static System.Drawing.Bitmap lb_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lb_xbox360"); }
        }

        internal static System.Drawing.Bitmap lb_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lb_xbox3601"); }
        }

        internal static System.Drawing.Bitmap left_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("left_xbox360"); }
        }

        internal static System.Drawing.Bitmap left_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("left_xbox3601"); }
        }

        internal static System.Drawing.Bitmap lt_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lt_xbox360"); }
        }

        internal static System.Drawing.Bitmap lt_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lt_xbox3601"); }
        }

        internal static System.Drawing.Bitmap rb_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rb_xbox360"); }
        }

        internal static System.Drawing.Bitmap rb_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rb_xbox3601"); }
        }

        internal static System.Drawing.Bitmap right_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("right_xbox360"); }
        }

        internal static System.Drawing.Bitmap right_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("right_xbox3601"); }
        }

        internal static System.Drawing.Bitmap rt_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rt_xbox360"); }
        }

        internal static System.Drawing.Bitmap rt_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rt_xbox3601"); }
        }

        internal static System.Drawing.Bitmap select_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("select_xbox360"); }
        }

        internal static System.Drawing.Bitmap select_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("select_xbox3601"); }
        }

        internal static System.Drawing.Bitmap sf30pro_focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sf30pro_focus"); }
        }

        internal static System.Drawing.Bitmap sf30pro_nomal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sf30pro_nomal"); }
        }

        internal static System.Drawing.Bitmap sn30pro_focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sn30pro_focus"); }
        }

        internal static System.Drawing.Bitmap sn30pro_nomal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sn30pro_nomal"); }
        }

        internal static System.Drawing.Bitmap start_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("start_xbox360"); }
        }

        internal static System.Drawing.Bitmap start_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("start_xbox3601"); }
        }

        internal static System.Drawing.Bitmap swapabxy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapabxy"); }
        }

        internal static System.Drawing.Bitmap swapabxy1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapabxy1"); }
        }

        internal static System.Drawing.Bitmap swapabxy_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapabxy_Focus"); }
        }

        internal static System.Drawing.Bitmap swapabxy_Over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapabxy_Over"); }
        }

        internal static System.Drawing.Bitmap swapabxy_Over2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapabxy_Over2"); }
        }

        internal static System.Drawing.Bitmap swapdpad
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapdpad"); }
        }

        internal static System.Drawing.Bitmap swapdpad1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapdpad1"); }
        }

        internal static System.Drawing.Bitmap swapdpad2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapdpad2"); }
        }

        internal static System.Drawing.Bitmap swapdpad21
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapdpad21"); }
        }

        internal static System.Drawing.Bitmap swapdpad3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swapdpad3"); }
        }

        internal static System.Drawing.Bitmap up_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("up_xbox360"); }
        }

        internal static System.Drawing.Bitmap up_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("up_xbox3601"); }
        }

        internal static System.Drawing.Bitmap usbrr_focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("usbrr_focus"); }
        }

        internal static System.Drawing.Bitmap usbrr_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("usbrr_normal"); }
        }

        internal static System.Drawing.Bitmap x_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("x_xbox360"); }
        }

        internal static System.Drawing.Bitmap x_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("x_xbox3601"); }
        }

        internal static System.Drawing.Bitmap xinputmode
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("xinputmode"); }
        }

        internal static System.Drawing.Bitmap xinputmode_Focus
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("xinputmode_Focus"); }
        }

        internal static System.Drawing.Bitmap xinputmode_Over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("xinputmode_Over"); }
        }

        internal static System.Drawing.Bitmap y_xbox360
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("y_xbox360"); }
        }

        internal static System.Drawing.Bitmap y_xbox3601
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("y_xbox3601"); }
        }
    }
}
