// Stand-in for the host program's user settings library (Parametre): per-user settings kept in memory.
using System.Collections.Generic;
using System.Drawing;

namespace Parametre
{
    public static class Params
    {
        public static bool DesignMode;
    }

    public static class CurrentUser
    {
        public static UserParams Params = new UserParams();
        public static ConfortParams ConfortParams = new ConfortParams();
    }

    public class UserParams
    {
        public LocalComportement LocalComportement = new LocalComportement();
    }

    public class LocalComportement
    {
        public Theme Theme = new Theme();
    }

    public class Theme
    {
        public Color ParamsCouleurLigne2 = Color.White;
        public Color ParamsCouleurImportant2 = Color.DarkOrange;
        public Font ParamsFontFenetre = SystemFonts.DefaultFont;
    }

    /// <summary>
    /// User comfort settings by section and key.
    /// </summary>
    public class ConfortParams
    {
        private readonly Dictionary<string, object> _Values = new Dictionary<string, object>();

        public object GetParam(string Section, string Key, object Default)
        {
            object value;
            return _Values.TryGetValue(Section + "/" + Key, out value) ? value : Default;
        }

        public void SetParam(string Section, string Key, object Value)
        {
            _Values[Section + "/" + Key] = Value;
        }
    }
}
