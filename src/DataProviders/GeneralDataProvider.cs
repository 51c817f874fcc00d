/*
 * Builds parameterized SQL against the table of the item the page returns for the provider's name.
 * It runs that SQL on the transaction the process keeps for that item's database. Providers of the
 * same database in one process share a single connection and transaction, so each sees the others'
 * uncommitted inserts and deletes.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace PROJETO.DataProviders
{
	// Selects, inserts, updates and deletes the rows of the table its page names for it, inside its process's transaction.
	// A Where names its values @p0, @p1, ... in the order they are given.
	public class GeneralDataProvider
	{
		public string Name;
		public GeneralDataProviderItem Item;
		private DbTransaction Transaction;

		public GeneralDataProvider(string Name, GeneralDataProcess Page, GeneralProcessProvider Process)
		{
			this.Name = Name;
			Item = Page.GetDataProviderItem(this);
			Transaction = Process.GetTransaction(Item.DataBaseName);
		}

		/// <summary>
		/// Reads every row into memory and disposes the reader before returning. A caller can
		/// therefore loop over the list while it issues further commands on the same connection.
		/// </summary>
		public List<GeneralDataProviderItem> SelectItems(string Where, params object[] Values)
		{
			List<GeneralDataProviderItem> Items = new List<GeneralDataProviderItem>();
			using (DbCommand Command = CreateCommand("SELECT * FROM " + Item.TableName, Where, new List<object>(Values)))
			using (DbDataReader Reader = Command.ExecuteReader())
			{
				while (Reader.Read())
				{
					GeneralDataProviderItem Row = new GeneralDataProviderItem(Item.DataBaseName, Item.TableName);
					for (int i = 0; i < Reader.FieldCount; i++)
					{
						Row.Fields[Reader.GetName(i)] = Reader.GetValue(i);
					}
					Items.Add(Row);
				}
			}
			return Items;
		}

		public void InsertItem(Dictionary<string, object> Fields)
		{
			List<object> Values = new List<object>();
			List<string> Names = new List<string>();
			foreach (KeyValuePair<string, object> Field in Fields)
			{
				// Placeholders follow the dictionary's enumeration order, the same order
				// Fields.Keys gives the column list: { A = 1, B = 2 } becomes INSERT INTO T (A, B)
				// VALUES (@p0, @p1).
				Names.Add("@p" + Values.Count);
				Values.Add(Field.Value);
			}
			Execute("INSERT INTO " + Item.TableName + " (" + string.Join(", ", Fields.Keys) + ") VALUES (" + string.Join(", ", Names) + ")", "", Values);
		}

		public int UpdateItems(Dictionary<string, object> Fields, string Where, params object[] Values)
		{
			List<object> AllValues = new List<object>(Values);
			List<string> Sets = new List<string>();
			foreach (KeyValuePair<string, object> Field in Fields)
			{
				// SET values are numbered after the Where values: with a Where using @p0 to @p2,
				// the first SET value is @p3.
				Sets.Add(Field.Key + " = @p" + AllValues.Count);
				AllValues.Add(Field.Value);
			}
			return Execute("UPDATE " + Item.TableName + " SET " + string.Join(", ", Sets), Where, AllValues);
		}

		public int DeleteItems(string Where, params object[] Values)
		{
			return Execute("DELETE FROM " + Item.TableName, Where, new List<object>(Values));
		}

		private int Execute(string Sql, string Where, List<object> Values)
		{
			using (DbCommand Command = CreateCommand(Sql, Where, Values))
			{
				return Command.ExecuteNonQuery();
			}
		}

		private DbCommand CreateCommand(string Sql, string Where, List<object> Values)
		{
			DbCommand Command = Transaction.Connection.CreateCommand();
			Command.Transaction = Transaction;
			// An empty Where adds no clause, so UpdateItems and DeleteItems then affect every row
			// of the table.
			Command.CommandText = Where == "" ? Sql : Sql + " WHERE " + Where;
			for (int i = 0; i < Values.Count; i++)
			{
				DbParameter Parameter = Command.CreateParameter();
				Parameter.ParameterName = "p" + i;
				Parameter.Value = Values[i] ?? DBNull.Value;
				Command.Parameters.Add(Parameter);
			}
			return Command;
		}
	}
}
