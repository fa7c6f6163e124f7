using System.Data.SQLite;

namespace SQLiteWrapper
{

    public class SQLiteFrame
    {
        /// <summary>
        /// Opened in the constructor and shared by every method.
        /// </summary>
        SQLiteConnection dBConn;
        string dataBase;
        bool bulkCommand;

        //Zwraca instancję SQLite do wykonania podstawowych komend na bazie danych SQLite
        public SQLiteFrame(string dataBase)
        {
            this.dataBase = dataBase;

            //Utwórz plik bazy danych
            if (!System.IO.File.Exists(dataBase))
            {
                SQLiteConnection.CreateFile(dataBase);
                dBConn = new SQLiteConnection(string.Format(@"Data Source={0};Version=3;", dataBase));
                dBConn.Open();
            }
            else
            {
                dBConn = new SQLiteConnection(string.Format(@"Data Source={0};Version=3;", dataBase));
                dBConn.Open();
            }
        }


        //Zwraca nazwę bazy danych
        public string GetDatabase()
        {
            return dataBase;
        }

        //Tworzy tablicę dla struktury bazy danych (tabeli)
        public void CreateTable(string tableName, string tableColumns)
        {
            using SQLiteCommand dbCmd = new SQLiteCommand(string.Format(@"CREATE TABLE IF NOT EXISTS {0} ({1})", tableName, tableColumns), dBConn);
            // If the table already exists this does nothing, even when the columns differ.
            dbCmd.ExecuteNonQuery();
        }

        //Dodaj rekord do bazy danych tabela, nazwa kolumny, wartość
        //Wartości po przecinku, jedna na kolumnę, idą jako parametry (przecinek może mieć tylko ostatnia)
        public void AddSQLRecord(string tableName, string tableColumns, string recordData)
        {
            // Split stops at one piece per column, so commas after that stay in the last value:
            // columns "a,b" with data "1, x,y" gives "1" and " x,y". Fewer values than columns
            // means fewer placeholders, so the insert is rejected.
            string[] values = recordData.Split(',', tableColumns.Split(',').Length);
            using SQLiteCommand dbCmd = new SQLiteCommand(string.Format(@"INSERT INTO {0} ({1}) VALUES ({2})", tableName, tableColumns, string.Join(", ", System.Linq.Enumerable.Repeat("?", values.Length))), dBConn);
            foreach (string value in values)
                dbCmd.Parameters.AddWithValue(null, value.Trim());
            dbCmd.ExecuteNonQuery();
        }

        //Zwraca połączenie SQLite.
        public SQLiteConnection GetConnection()
        {
            return dBConn;
        }


        public void ExecuteGeneralQueries(string query)
        {
            using SQLiteCommand sqlc = new SQLiteCommand(query, dBConn);
            ExecuteNonQuery(sqlc);
        }

        private void ExecuteNonQuery(SQLiteCommand sqlc)
        {
            sqlc.ExecuteNonQuery();
        }

        public SQLiteDataReader GetAllData(string tableName)
        {
            SQLiteCommand sQLiteCommand = new SQLiteCommand(string.Format(@"Select * FROM {0}", tableName), dBConn);
            // The caller reads and closes the returned reader.
            return sQLiteCommand.ExecuteReader();
        }



    }

}
