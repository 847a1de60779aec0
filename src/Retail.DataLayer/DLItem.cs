using System.Collections.Generic;
using System.Configuration;
using Npgsql;
using Retail.Object;

namespace Retail.DataLayer
{
    /// <summary>
    /// 상품 데이타 (the Item table)
    /// </summary>
    public class DLItem
    {
        #region - Method -

        /// <summary>
        /// Returns the items of the given code, read through the "Retail" connection string.
        /// </summary>
        public List<Item> GetData(string itemCode)
        {
            List<Item> list = new List<Item>();
            using (NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Retail"].ConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT ItemName FROM Item WHERE Item_CODE = @code", connection))
            {
                command.Parameters.AddWithValue("code", itemCode);
                connection.Open();
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        list.Add(new Item { ItemName = reader.IsDBNull(0) ? null : reader.GetString(0) });
                }
            }
            return list;
        }

        #endregion
    }
}
