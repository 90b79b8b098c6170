// Stand-in for the host's common API (ApiPolaris.CommonApi.Query): the browse categories and their static
// filters, read from the database.
using System.Collections.Generic;
using System.Data.Common;

namespace ApiPolaris.CommonApi
{
    public class FiltreStatique
    {
        public string QueryFiltre;
    }

    public class CategorieBrowse
    {
        public string Nom;
        public List<FiltreStatique> FiltresStatique = new List<FiltreStatique>();
    }

    public static class Query
    {
        /// <summary>
        /// Browse categories by lower-case guid; null until loaded.
        /// </summary>
        public static Dictionary<string, CategorieBrowse> DicCategorieBrowse;

        public static Dictionary<string, CategorieBrowse> GetCategorieBrowse(DbConnection Connection)
        {
            Dictionary<string, CategorieBrowse> categories = new Dictionary<string, CategorieBrowse>();
            using (DbCommand command = Connection.CreateCommand())
            {
                command.CommandText = "SELECT c.guid, c.nom, f.query FROM browse_categorie c LEFT JOIN browse_filtre f ON f.guid = c.guid ORDER BY c.guid, f.ordre";
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string key = reader.GetString(0).ToLowerInvariant();
                        CategorieBrowse categorie;
                        if (!categories.TryGetValue(key, out categorie))
                            categories[key] = categorie = new CategorieBrowse { Nom = reader.GetString(1) };
                        if (!reader.IsDBNull(2))
                            categorie.FiltresStatique.Add(new FiltreStatique { QueryFiltre = reader.GetString(2) });
                    }
                }
            }
            return categories;
        }
    }
}
