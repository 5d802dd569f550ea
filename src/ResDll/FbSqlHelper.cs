using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace Elvarel.DB.Model.Mercurius.Firebird
{
	public static class FbSqlHelper
	{
		/// <summary>
		/// Spustí dotaz a vrátí čtečku. Připojení zůstává otevřené pro čtečku a zavře se spolu s ní.
		/// </summary>
		public static FbDataReader ExecuteReader(string connection, string sql, params FbParameter[] parameters)
		{
			FbConnection conn = new FbConnection(connection);
			conn.Open();
			try
			{
				FbCommand cmd = new FbCommand(sql, conn);
				cmd.Parameters.AddRange(parameters);
				return cmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				conn.Dispose();
				throw;
			}
		}

		/// <summary>
		/// Spustí dotaz a vrátí první hodnotu. Chyby předává volajícímu.
		/// </summary>
		public static object ExecuteScalar(string connection, string sql)
		{
			using (FbConnection conn = new FbConnection(connection))
			{
				conn.Open();
				using (FbCommand cmd = new FbCommand(sql, conn))
				{
					return cmd.ExecuteScalar();
				}
			}
		}
	}
}
