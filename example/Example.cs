/*
 * Creates table people in example.db, adds two rows, raises Jan's age by one through a raw UPDATE,
 * then prints each row's name and age.
 */
#:project ../src/SQLiteWrapper.csproj
using SQLiteWrapper;

var db = new SQLiteFrame("example.db");
db.CreateTable("people", "name TEXT, age INTEGER");
db.AddSQLRecord("people", "name, age", "Anna, 30");
db.AddSQLRecord("people", "name, age", "Jan, 41");
db.ExecuteGeneralQueries("UPDATE people SET age = age + 1 WHERE name = 'Jan'");
using var reader = db.GetAllData("people");
while (reader.Read()) System.Console.WriteLine($"{reader["name"]} {reader["age"]}");
