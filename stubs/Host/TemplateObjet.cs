// Stand-in for the host's object templates and plug-in settings (TemplateObjet, PlugIns).
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TemplateObjet
{
    public class UserConfort
    {
    }

    public static class EnumDescription
    {
        public static string ReturnDescription(Enum Value)
        {
            System.Reflection.FieldInfo field = Value.GetType().GetField(Value.ToString());
            DescriptionAttribute[] attributes = field == null ? new DescriptionAttribute[0]
                : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : Value.ToString();
        }
    }
}

namespace TemplateObjet.ParamsControl
{
    public enum ParamType
    {
        Bool
    }

    public enum ParamLocation
    {
        Client,
        Serveur
    }

    public class ParamCategory
    {
        public string Parent, Id, Label;

        public ParamCategory(string Parent, string Id, string Label)
        {
            this.Parent = Parent;
            this.Id = Id;
            this.Label = Label;
        }
    }

    public class Param
    {
        public string Category, Id, Label, Description;
        public ParamType Type;
        public object Default;
        public ParamLocation Location;

        public Param(string Category, string Id, string Label, ParamType Type, object Default, ParamLocation Location, string Description)
        {
            this.Category = Category;
            this.Id = Id;
            this.Label = Label;
            this.Type = Type;
            this.Default = Default;
            this.Location = Location;
            this.Description = Description;
        }
    }

    /// <summary>
    /// The settings a plug-in declares.
    /// </summary>
    public class ParamsSet
    {
        public readonly List<ParamCategory> Categories = new List<ParamCategory>();
        public readonly List<Param> Params = new List<Param>();

        public void AddCategory(ParamCategory Category)
        {
            Categories.Add(Category);
        }

        public void AddParam(Param Param)
        {
            Params.Add(Param);
        }
    }

    public interface IParamsValues
    {
        bool GetBool(string Id);
    }

    /// <summary>
    /// Stored values of a ParamsSet; a param with no stored value answers its default.
    /// </summary>
    public class ParamsValues : IParamsValues
    {
        private readonly ParamsSet _Set;
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public ParamsValues(ParamsSet Set)
        {
            _Set = Set;
        }

        public bool GetBool(string Id)
        {
            object value;
            if (Values.TryGetValue(Id, out value))
                return Convert.ToBoolean(value);
            Param param = _Set.Params.Find(p => p.Id == Id);
            return param != null && Convert.ToBoolean(param.Default);
        }
    }
}

namespace PlugIns
{
    public class PluginEntry
    {
    }

    public abstract class Plugin
    {
        public virtual void SetParamsList(TemplateObjet.ParamsControl.ParamsSet Params)
        {
        }

        public virtual void ApplyParams(TemplateObjet.ParamsControl.IParamsValues ParamsValues)
        {
        }

        protected abstract string GetName();

        protected abstract PluginEntry[] GetEntries();
    }
}
