using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace PROJETO.DataProviders
{
	// One row of a table or view: its columns are read case-insensitively (PostgreSQL folds unquoted names to lower case).
	public class GeneralDataProviderItem
	{
		public NameValueCollection Errors = new NameValueCollection();
		public Dictionary<string, object> Fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		public string DataBaseName;
		public string TableName;

		public GeneralDataProviderItem()
		{
		}

		public GeneralDataProviderItem(string DataBaseName, string TableName)
		{
			this.DataBaseName = DataBaseName;
			this.TableName = TableName;
		}
	}
}
