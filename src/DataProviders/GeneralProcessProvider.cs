using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;

namespace PROJETO.DataProviders
{
	// Base of the pages' process providers: one connection and transaction per database the process touches,
	// committed together at the end; on any error the connections close uncommitted, which rolls them back,
	// and the error goes up to the page.
	public abstract class GeneralProcessProvider
	{
		public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();
		protected GeneralDataProcess Page;
		private Dictionary<string, DbTransaction> Transactions = new Dictionary<string, DbTransaction>();
		private List<DbConnection> Connections = new List<DbConnection>();

		public GeneralProcessProvider(GeneralDataProcess Page)
		{
			this.Page = Page;
		}

		// A process page has no fields of its own to validate.
		public void Validate(GeneralDataProviderItem Item)
		{
		}

		public void ExecutePreDefinedProcess()
		{
			try
			{
				ExecuteProcess();
				foreach (DbTransaction Transaction in Transactions.Values)
				{
					Transaction.Commit();
				}
			}
			finally
			{
				foreach (DbConnection Connection in Connections)
				{
					Connection.Dispose();
				}
				Connections.Clear();
				Transactions.Clear();
			}
		}

		protected abstract void ExecuteProcess();

		public DbTransaction GetTransaction(string DataBaseName)
		{
			if (!Transactions.ContainsKey(DataBaseName))
			{
				ConnectionStringSettings Settings = ConfigurationManager.ConnectionStrings[DataBaseName];
				DbConnection Connection = DbProviderFactories.GetFactory(Settings.ProviderName).CreateConnection();
				Connection.ConnectionString = Settings.ConnectionString;
				Connections.Add(Connection);
				Connection.Open();
				Transactions.Add(DataBaseName, Connection.BeginTransaction());
			}
			return Transactions[DataBaseName];
		}

		protected GeneralDataProvider CreateDataProvider(string Name)
		{
			return new GeneralDataProvider(Name, Page, this);
		}

		// The parameters come as the page's strings, converted in its culture (pt-BR: dd/MM/yyyy, decimal comma).
		protected string ParamString(string Name)
		{
			return Convert.ToString(AliasVariables[Name]);
		}

		protected int ParamInt(string Name)
		{
			return Convert.ToInt32(AliasVariables[Name]);
		}

		protected decimal ParamDecimal(string Name)
		{
			return Convert.ToDecimal(AliasVariables[Name]);
		}

		protected DateTime ParamDate(string Name)
		{
			return Convert.ToDateTime(ParamString(Name));
		}
	}
}
