/*
 * Holds name tables for UI images and asset bundles, plus the folder paths used for UI scripts and
 * packs. The *_Source classes map each image to its file name without folder or extension. The
 * QAssetBundle classes pair a bundle name with the asset keys inside that bundle.
 * FGUIScriptPathDefine joins three fixed folders to the Unity Assets folder and passes each
 * through IOExtension.CreateDirIfNotExists on every read. Nothing here keeps state beyond these
 * values, so the one rule to keep is that each string matches the asset it names.
 */
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace QFramework
{
    /// <summary>
    /// Image names for the login screens. Each value is the file name from its summary with the
    /// folder and .png dropped; for example, fire_ic_back.png gives "fire_ic_back". The fields are
    /// static but not readonly, so any code can reassign them at run time.
    /// </summary>
    public class LogIn_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_btn_bg960x130.png
        /// </summary>
        public static string Source_Image_fire_btn_bg960x130 = "fire_btn_bg960x130";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_ic_back.png
        /// </summary>
        public static string Source_Image_fire_ic_back = "fire_ic_back";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_icon_hidden_off.png
        /// </summary>
        public static string Source_Image_fire_icon_hidden_off = "fire_icon_hidden_off";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_icon_hidden_on.png
        /// </summary>
        public static string Source_Image_fire_icon_hidden_on = "fire_icon_hidden_on";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_icon_list_close.png
        /// </summary>
        public static string Source_Image_fire_icon_list_close = "fire_icon_list_close";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_icon_logo.png
        /// </summary>
        public static string Source_Image_fire_icon_logo = "fire_icon_logo";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_icon_WeChat.png
        /// </summary>
        public static string Source_Image_fire_icon_WeChat = "fire_icon_WeChat";
    }
    /// <summary>
    /// Names for five images from the Common folder, n1 to n5. Each value is the bare file name, so
    /// the names stay valid only while those files keep their names.
    /// </summary>
    public class LoopList_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Common/n1.png
        /// </summary>
        public static string Source_Image_n1 = "n1";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Common/n2.png
        /// </summary>
        public static string Source_Image_n2 = "n2";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Common/n3.png
        /// </summary>
        public static string Source_Image_n3 = "n3";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Common/n4.png
        /// </summary>
        public static string Source_Image_n4 = "n4";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Common/n5.png
        /// </summary>
        public static string Source_Image_n5 = "n5";
    }
    /// <summary>
    /// Declares no fields, so there is no Mirage image name to read from here.
    /// </summary>
    public class Mirage_Source
    {
    }
    /// <summary>
    /// Image names from the My folder. The values fire_btn_bg172x76, fire_ic_setting and
    /// fire_ic_user_default are the same strings as in MyPage_Source, so a renamed file must be
    /// changed in both classes.
    /// </summary>
    public class My_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_btn_bg172x76.png
        /// </summary>
        public static string Source_Image_fire_btn_bg172x76 = "fire_btn_bg172x76";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_btn_bg190x76.png
        /// </summary>
        public static string Source_Image_fire_btn_bg190x76 = "fire_btn_bg190x76";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_discovery_icon01.png
        /// </summary>
        public static string Source_Image_fire_discovery_icon01 = "fire_discovery_icon01";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_ic_setting.png
        /// </summary>
        public static string Source_Image_fire_ic_setting = "fire_ic_setting";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_ic_user_default.png
        /// </summary>
        public static string Source_Image_fire_ic_user_default = "fire_ic_user_default";
    }
    /// <summary>
    /// Seven image names from the My folder, each the file name without .png. The size text in
    /// names such as fire_pop_btn_bg572x112 is just part of the string.
    /// </summary>
    public class MyPage_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_btn_bg172x76.png
        /// </summary>
        public static string Source_Image_fire_btn_bg172x76 = "fire_btn_bg172x76";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_ic_setting.png
        /// </summary>
        public static string Source_Image_fire_ic_setting = "fire_ic_setting";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_ic_uninstall_bg.png
        /// </summary>
        public static string Source_Image_fire_ic_uninstall_bg = "fire_ic_uninstall_bg";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_ic_user_default.png
        /// </summary>
        public static string Source_Image_fire_ic_user_default = "fire_ic_user_default";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_icon_01.png
        /// </summary>
        public static string Source_Image_fire_icon_01 = "fire_icon_01";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_icon_download.png
        /// </summary>
        public static string Source_Image_fire_icon_download = "fire_icon_download";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/My/fire_pop_btn_bg572x112.png
        /// </summary>
        public static string Source_Image_fire_pop_btn_bg572x112 = "fire_pop_btn_bg572x112";
    }
    /// <summary>
    /// Image names from the SettingFaqHelp folder. fire_ic_back has the same value here as in
    /// LogIn_Source and SettingPage_Source, so the string alone does not say which folder's copy is
    /// meant.
    /// </summary>
    public class SettingFaqHelp_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingFaqHelp/details_01.png
        /// </summary>
        public static string Source_Image_details_01 = "details_01";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingFaqHelp/fire_ic_answer.png
        /// </summary>
        public static string Source_Image_fire_ic_answer = "fire_ic_answer";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingFaqHelp/fire_ic_back.png
        /// </summary>
        public static string Source_Image_fire_ic_back = "fire_ic_back";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingFaqHelp/fire_ic_question.png
        /// </summary>
        public static string Source_Image_fire_ic_question = "fire_ic_question";
    }
    /// <summary>
    /// Eleven image names from the SettingPage folder, each the file name without folder or
    /// extension. fire_pop_btn_bg572x112 has the same value as in MyPage_Source, though the two
    /// summaries point at different folders.
    /// </summary>
    public class SettingPage_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_ic_about.png
        /// </summary>
        public static string Source_Image_fire_ic_about = "fire_ic_about";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_ic_back.png
        /// </summary>
        public static string Source_Image_fire_ic_back = "fire_ic_back";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_ic_facebook.png
        /// </summary>
        public static string Source_Image_fire_ic_facebook = "fire_ic_facebook";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_ic_help.png
        /// </summary>
        public static string Source_Image_fire_ic_help = "fire_ic_help";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_ic_Language.png
        /// </summary>
        public static string Source_Image_fire_ic_Language = "fire_ic_Language";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_ic_next.png
        /// </summary>
        public static string Source_Image_fire_ic_next = "fire_ic_next";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_ic_update.png
        /// </summary>
        public static string Source_Image_fire_ic_update = "fire_ic_update";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_pop_btn_bg572x112.png
        /// </summary>
        public static string Source_Image_fire_pop_btn_bg572x112 = "fire_pop_btn_bg572x112";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_pop_download_bg780x1137.png
        /// </summary>
        public static string Source_Image_fire_pop_download_bg780x1137 = "fire_pop_download_bg780x1137";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_setting_btn_bg1080x130.png
        /// </summary>
        public static string Source_Image_fire_setting_btn_bg1080x130 = "fire_setting_btn_bg1080x130";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/SettingPage/fire_setting_pop_bg540x86.png
        /// </summary>
        public static string Source_Image_fire_setting_pop_bg540x86 = "fire_setting_pop_bg540x86";
    }
    /// <summary>
    /// Two image names from the Login folder, equal string for string to the first two entries of
    /// LogIn_Source.
    /// </summary>
    public class SignIn_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_btn_bg960x130.png
        /// </summary>
        public static string Source_Image_fire_btn_bg960x130 = "fire_btn_bg960x130";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_ic_back.png
        /// </summary>
        public static string Source_Image_fire_ic_back = "fire_ic_back";
    }
    /// <summary>
    /// Holds the same two names and values as SignIn_Source, both pointing at files in the Login
    /// folder.
    /// </summary>
    public class SignUp_Source
    {
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_btn_bg960x130.png
        /// </summary>
        public static string Source_Image_fire_btn_bg960x130 = "fire_btn_bg960x130";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Image/Login/fire_ic_back.png
        /// </summary>
        public static string Source_Image_fire_ic_back = "fire_ic_back";
    }


    /// <summary>
    /// FGUI文件路径定义
    /// </summary>
    public class FGUIScriptPathDefine
    {
        /// <summary>
        /// FGUI整体工程的脚本生成位置
        /// </summary>
        const string m_FGUIScriptPath = "QFrameworkData/UILogic";
        /// <summary>
        /// FGUI整体工程的组件脚本生成位置
        /// </summary>
        const string m_FGUIComponentPath = "QFrameworkData/UI";
        /// <summary>
        /// FGUI整体工程的Pack生成位置
        /// </summary>
        const string m_FGUIPackPath = "QFrameworkData/Pack";


        /// <summary>
        /// Joins the Unity Assets folder path, a slash and the UILogic constant; for example, a
        /// dataPath of /Proj/Assets gives /Proj/Assets/QFrameworkData/UILogic.
        /// </summary>
        public static string FGUIScriptPath
        {
            // Every read calls CreateDirIfNotExists again, so the folder check is repeated on each
            // use rather than done once and cached.
            get
            {
               // The value returned is whatever CreateDirIfNotExists hands back for the joined
               // path, not the joined string itself.
               return  IOExtension.CreateDirIfNotExists(Application.dataPath + "/" + m_FGUIScriptPath);
            }
        }
        /// <summary>
        /// Follows the same pattern for the component scripts: /Proj/Assets gives
        /// /Proj/Assets/QFrameworkData/UI.
        /// </summary>
        public static string FGUIComponentPath
        {
            // As with FGUIScriptPath, each get repeats the directory call.
            get
            {
               // The slash is added here because Application.dataPath has no trailing separator.
               return IOExtension.CreateDirIfNotExists(Application.dataPath + "/" + m_FGUIComponentPath);
            }
        }
        /// <summary>
        /// Builds the pack folder: /Proj/Assets gives /Proj/Assets/QFrameworkData/Pack.
        /// </summary>
        public static string FGUIPackPath
        {
            // As with the other two properties, this getter both builds the path and touches the
            // file system.
            get
            {
               // Any exception from creating the folder passes straight to the caller, because
               // nothing here catches it.
               return IOExtension.CreateDirIfNotExists(Application.dataPath + "/" + m_FGUIPackPath);
            }
        }

    }
}


namespace QAssetBundle
{
    /// <summary>
    /// BASICSDESC
    /// </summary>
    public class Basicsdesc
    {
        /// <summary>
        /// Bundle name for the Basics description data. Its one key is the package name in upper
        /// case: Basics.zip.bytes gives "BASICS". These are const, so callers compile the values
        /// in, and changing one means rebuilding its callers.
        /// </summary>
        public const string BundleName = "BASICSDESC";
        /// <summary>
        /// GameAssets/UI/Desc/Basics.zip.bytes
        /// </summary>
        public const string BASICS = "BASICS";
    }
    /// <summary>
    /// BASICSRES
    /// </summary>
    public class Basicsres
    {
        /// <summary>
        /// Bundle of Basics textures. Each key is the file stem in upper case with its first
        /// underscore turned into @: Basics_atlas0.png gives "BASICS@ATLAS0". The sprites .bytes
        /// file follows the same rule.
        /// </summary>
        public const string BundleName = "BASICSRES";
        /// <summary>
        /// GameAssets/UI/Texture/Basics_atlas0.png
        /// </summary>
        public const string BASICS_ATLAS0 = "BASICS@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/Basics_gojg7u.png
        /// </summary>
        public const string BASICS_GOJG7U = "BASICS@GOJG7U";
        /// <summary>
        /// GameAssets/UI/Texture/Basics_o4lt7w.png
        /// </summary>
        public const string BASICS_O4LT7W = "BASICS@O4LT7W";
        /// <summary>
        /// GameAssets/UI/Texture/Basics_sprites.bytes
        /// </summary>
        public const string BASICS_SPRITES = "BASICS@SPRITES";
    }
    /// <summary>
    /// COMMONDESC
    /// </summary>
    public class Commondesc
    {
        /// <summary>
        /// Description bundle for the Common package. Its key COMMON comes from Common.zip.bytes by
        /// dropping the extensions and using upper case.
        /// </summary>
        public const string BundleName = "COMMONDESC";
        /// <summary>
        /// GameAssets/UI/Desc/Common.zip.bytes
        /// </summary>
        public const string COMMON = "COMMON";
    }
    /// <summary>
    /// COMMONRES
    /// </summary>
    public class Commonres
    {
        /// <summary>
        /// Common textures, one atlas and one sprites file, keyed COMMON@ATLAS0 and COMMON@SPRITES
        /// by the same stem rule as Basicsres.
        /// </summary>
        public const string BundleName = "COMMONRES";
        /// <summary>
        /// GameAssets/UI/Texture/Common_atlas0.png
        /// </summary>
        public const string COMMON_ATLAS0 = "COMMON@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/Common_sprites.bytes
        /// </summary>
        public const string COMMON_SPRITES = "COMMON@SPRITES";
    }
    /// <summary>
    /// DETAILSDESC
    /// </summary>
    public class Detailsdesc
    {
        /// <summary>
        /// Description bundle for the Details package, keyed DETAILS from Details.zip.bytes.
        /// </summary>
        public const string BundleName = "DETAILSDESC";
        /// <summary>
        /// GameAssets/UI/Desc/Details.zip.bytes
        /// </summary>
        public const string DETAILS = "DETAILS";
    }
    /// <summary>
    /// DETAILSFULLSCREENDESC
    /// </summary>
    public class Detailsfullscreendesc
    {
        /// <summary>
        /// Description bundle for the full-screen detail package. The mixed-case stem
        /// DetailsFullScreen becomes the single upper-case key DETAILSFULLSCREEN.
        /// </summary>
        public const string BundleName = "DETAILSFULLSCREENDESC";
        /// <summary>
        /// GameAssets/UI/Desc/DetailsFullScreen.zip.bytes
        /// </summary>
        public const string DETAILSFULLSCREEN = "DETAILSFULLSCREEN";
    }
    /// <summary>
    /// DETAILSFULLSCREENRES
    /// </summary>
    public class Detailsfullscreenres
    {
        /// <summary>
        /// Full-screen detail textures. Keys keep the whole package stem before the @, so
        /// DetailsFullScreen_atlas0.png gives DETAILSFULLSCREEN@ATLAS0.
        /// </summary>
        public const string BundleName = "DETAILSFULLSCREENRES";
        /// <summary>
        /// GameAssets/UI/Texture/DetailsFullScreen_atlas0.png
        /// </summary>
        public const string DETAILSFULLSCREEN_ATLAS0 = "DETAILSFULLSCREEN@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/DetailsFullScreen_sprites.bytes
        /// </summary>
        public const string DETAILSFULLSCREEN_SPRITES = "DETAILSFULLSCREEN@SPRITES";
    }
    /// <summary>
    /// DETAILSRES
    /// </summary>
    public class Detailsres
    {
        /// <summary>
        /// Detail page textures. They sit in a different bundle from the full-screen textures, even
        /// though both key prefixes start with DETAILS.
        /// </summary>
        public const string BundleName = "DETAILSRES";
        /// <summary>
        /// GameAssets/UI/Texture/Details_atlas0.png
        /// </summary>
        public const string DETAILS_ATLAS0 = "DETAILS@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/Details_sprites.bytes
        /// </summary>
        public const string DETAILS_SPRITES = "DETAILS@SPRITES";
    }
    /// <summary>
    /// DISCOVERYDESC
    /// </summary>
    public class Discoverydesc
    {
        /// <summary>
        /// Description bundle for the Discovery package. Its key DISCOVERY is the bundle name
        /// without the DESC suffix.
        /// </summary>
        public const string BundleName = "DISCOVERYDESC";
        /// <summary>
        /// GameAssets/UI/Desc/Discovery.zip.bytes
        /// </summary>
        public const string DISCOVERY = "DISCOVERY";
    }
    /// <summary>
    /// DISCOVERYRES
    /// </summary>
    public class Discoveryres
    {
        /// <summary>
        /// Discovery textures, one atlas and one sprites file, keyed with the DISCOVERY@ prefix.
        /// </summary>
        public const string BundleName = "DISCOVERYRES";
        /// <summary>
        /// GameAssets/UI/Texture/Discovery_atlas0.png
        /// </summary>
        public const string DISCOVERY_ATLAS0 = "DISCOVERY@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/Discovery_sprites.bytes
        /// </summary>
        public const string DISCOVERY_SPRITES = "DISCOVERY@SPRITES";
    }
    /// <summary>
    /// HOMEPAGEDESC
    /// </summary>
    public class Homepagedesc
    {
        /// <summary>
        /// Description bundle for the HomePage package; HomePage.zip.bytes gives the key HOMEPAGE.
        /// </summary>
        public const string BundleName = "HOMEPAGEDESC";
        /// <summary>
        /// GameAssets/UI/Desc/HomePage.zip.bytes
        /// </summary>
        public const string HOMEPAGE = "HOMEPAGE";
    }
    /// <summary>
    /// HOMEPAGERES
    /// </summary>
    public class Homepageres
    {
        /// <summary>
        /// HomePage textures; HomePage_sprites.bytes gives HOMEPAGE@SPRITES by the stem rule.
        /// </summary>
        public const string BundleName = "HOMEPAGERES";
        /// <summary>
        /// GameAssets/UI/Texture/HomePage_atlas0.png
        /// </summary>
        public const string HOMEPAGE_ATLAS0 = "HOMEPAGE@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/HomePage_sprites.bytes
        /// </summary>
        public const string HOMEPAGE_SPRITES = "HOMEPAGE@SPRITES";
    }
    /// <summary>
    /// LOGINDESC
    /// </summary>
    public class Logindesc
    {
        /// <summary>
        /// Description bundle for the Login package, keyed LOGIN.
        /// </summary>
        public const string BundleName = "LOGINDESC";
        /// <summary>
        /// GameAssets/UI/Desc/Login.zip.bytes
        /// </summary>
        public const string LOGIN = "LOGIN";
    }
    /// <summary>
    /// LOGINRES
    /// </summary>
    public class Loginres
    {
        /// <summary>
        /// Login textures. Each RES bundle name here is its DESC partner's stem plus RES, and every
        /// DESC bundle in this namespace has such a partner.
        /// </summary>
        public const string BundleName = "LOGINRES";
        /// <summary>
        /// GameAssets/UI/Texture/Login_atlas0.png
        /// </summary>
        public const string LOGIN_ATLAS0 = "LOGIN@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/Login_sprites.bytes
        /// </summary>
        public const string LOGIN_SPRITES = "LOGIN@SPRITES";
    }
    /// <summary>
    /// MIRAGEDESC
    /// </summary>
    public class Miragedesc
    {
        /// <summary>
        /// Description bundle for the Mirage package, keyed MIRAGE; Mirage_Source holds no image
        /// names to go with it.
        /// </summary>
        public const string BundleName = "MIRAGEDESC";
        /// <summary>
        /// GameAssets/UI/Desc/Mirage.zip.bytes
        /// </summary>
        public const string MIRAGE = "MIRAGE";
    }
    /// <summary>
    /// MIRAGERES
    /// </summary>
    public class Mirageres
    {
        /// <summary>
        /// Mirage textures include two files with the stem Mirage_atlas0, a .png and a .tps. The
        /// second is keyed MIRAGE@ATLAS0_1 so the two keys stay distinct.
        /// </summary>
        public const string BundleName = "MIRAGERES";
        /// <summary>
        /// GameAssets/UI/Texture/Mirage_atlas0.png
        /// </summary>
        public const string MIRAGE_ATLAS0 = "MIRAGE@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/Mirage_atlas0.tps
        /// </summary>
        public const string MIRAGE_ATLAS0_1 = "MIRAGE@ATLAS0_1";
        /// <summary>
        /// GameAssets/UI/Texture/Mirage_sprites.bytes
        /// </summary>
        public const string MIRAGE_SPRITES = "MIRAGE@SPRITES";
    }
    /// <summary>
    /// MYPAGEDESC
    /// </summary>
    public class Mypagedesc
    {
        /// <summary>
        /// This key does not follow the file name: My.zip.bytes is keyed MYPAGE, so keys cannot
        /// always be rebuilt from the path in the summary.
        /// </summary>
        public const string BundleName = "MYPAGEDESC";
        /// <summary>
        /// GameAssets/UI/Desc/My.zip.bytes
        /// </summary>
        public const string MYPAGE = "MYPAGE";
    }
    /// <summary>
    /// MYPAGERES
    /// </summary>
    public class Mypageres
    {
        /// <summary>
        /// My page textures. As with the description bundle, files named My_* are keyed with the
        /// MYPAGE@ prefix.
        /// </summary>
        public const string BundleName = "MYPAGERES";
        /// <summary>
        /// GameAssets/UI/Texture/My_atlas0.png
        /// </summary>
        public const string MYPAGE_ATLAS0 = "MYPAGE@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/My_sprites.bytes
        /// </summary>
        public const string MYPAGE_SPRITES = "MYPAGE@SPRITES";
    }
    /// <summary>
    /// SETTINGFAQHELPDESC
    /// </summary>
    public class Settingfaqhelpdesc
    {
        /// <summary>
        /// Description bundle for the SettingFaqHelp package, keyed SETTINGFAQHELP.
        /// </summary>
        public const string BundleName = "SETTINGFAQHELPDESC";
        /// <summary>
        /// GameAssets/UI/Desc/SettingFaqHelp.zip.bytes
        /// </summary>
        public const string SETTINGFAQHELP = "SETTINGFAQHELP";
    }
    /// <summary>
    /// SETTINGFAQHELPRES
    /// </summary>
    public class Settingfaqhelpres
    {
        /// <summary>
        /// SettingFaqHelp textures. The long stem stays whole before the @, as in
        /// SETTINGFAQHELP@ATLAS0.
        /// </summary>
        public const string BundleName = "SETTINGFAQHELPRES";
        /// <summary>
        /// GameAssets/UI/Texture/SettingFaqHelp_atlas0.png
        /// </summary>
        public const string SETTINGFAQHELP_ATLAS0 = "SETTINGFAQHELP@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/SettingFaqHelp_sprites.bytes
        /// </summary>
        public const string SETTINGFAQHELP_SPRITES = "SETTINGFAQHELP@SPRITES";
    }
    /// <summary>
    /// SETTINGPAGEDESC
    /// </summary>
    public class Settingpagedesc
    {
        /// <summary>
        /// Description bundle for the SettingPage package, keyed SETTINGPAGE.
        /// </summary>
        public const string BundleName = "SETTINGPAGEDESC";
        /// <summary>
        /// GameAssets/UI/Desc/SettingPage.zip.bytes
        /// </summary>
        public const string SETTINGPAGE = "SETTINGPAGE";
    }
    /// <summary>
    /// SETTINGPAGERES
    /// </summary>
    public class Settingpageres
    {
        /// <summary>
        /// SettingPage textures, one atlas and one sprites file under the SETTINGPAGE@ prefix.
        /// </summary>
        public const string BundleName = "SETTINGPAGERES";
        /// <summary>
        /// GameAssets/UI/Texture/SettingPage_atlas0.png
        /// </summary>
        public const string SETTINGPAGE_ATLAS0 = "SETTINGPAGE@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/SettingPage_sprites.bytes
        /// </summary>
        public const string SETTINGPAGE_SPRITES = "SETTINGPAGE@SPRITES";
    }
    /// <summary>
    /// SIGNUPDESC
    /// </summary>
    public class Signupdesc
    {
        /// <summary>
        /// Description bundle for the SignUp package, keyed SIGNUP. No SignIn bundle appears in
        /// this namespace.
        /// </summary>
        public const string BundleName = "SIGNUPDESC";
        /// <summary>
        /// GameAssets/UI/Desc/SignUp.zip.bytes
        /// </summary>
        public const string SIGNUP = "SIGNUP";
    }
    /// <summary>
    /// SIGNUPRES
    /// </summary>
    public class Signupres
    {
        /// <summary>
        /// SignUp textures, keyed SIGNUP@ATLAS0 and SIGNUP@SPRITES by the stem rule.
        /// </summary>
        public const string BundleName = "SIGNUPRES";
        /// <summary>
        /// GameAssets/UI/Texture/SignUp_atlas0.png
        /// </summary>
        public const string SIGNUP_ATLAS0 = "SIGNUP@ATLAS0";
        /// <summary>
        /// GameAssets/UI/Texture/SignUp_sprites.bytes
        /// </summary>
        public const string SIGNUP_SPRITES = "SIGNUP@SPRITES";
    }
    /// <summary>
    /// UICONNECT_PREFAB
    /// </summary>
    public class Uiconnect_prefab
    {
        /// <summary>
        /// Bundles for single prefabs use a _PREFAB suffix. The key is the prefab's file stem in
        /// upper case, so UIConnect.prefab gives UICONNECT.
        /// </summary>
        public const string BundleName = "UICONNECT_PREFAB";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Prefabs/UIConnect.prefab
        /// </summary>
        public const string UICONNECT = "UICONNECT";
    }
    /// <summary>
    /// UIMSG_PREFAB
    /// </summary>
    public class Uimsg_prefab
    {
        /// <summary>
        /// Prefab bundle for UIMsg.prefab, keyed UIMSG by the same rule.
        /// </summary>
        public const string BundleName = "UIMSG_PREFAB";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Prefabs/UIMsg.prefab
        /// </summary>
        public const string UIMSG = "UIMSG";
    }
    /// <summary>
    /// UITESTUNIRX_PREFAB
    /// </summary>
    public class Uitestunirx_prefab
    {
        /// <summary>
        /// Prefab bundle for UITestUniRx.prefab. The bundle name is the stem plus _PREFAB, and the
        /// key is the stem alone, UITESTUNIRX.
        /// </summary>
        public const string BundleName = "UITESTUNIRX_PREFAB";
        /// <summary>
        /// GameAssets/AssetBundle/UI/Prefabs/UITestUniRx.prefab
        /// </summary>
        public const string UITESTUNIRX = "UITESTUNIRX";
    }


}
