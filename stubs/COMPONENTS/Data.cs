// Stand-in for the outside data layer COMPONENTS.Data, which is not available here: only the
// members that the zentatro pages and their providers use, over PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using Npgsql;

namespace COMPONENTS.Data
{
	public enum FieldType { Varchar, BigInt, DateTime }

	/// <summary>
	/// Reaches the database named by a connection string of web.config.
	/// </summary>
	public class DataAccessObject
	{
		private readonly string ConnectionString;

		public DataAccessObject(string DatabaseName)
		{
			ConnectionString = ConfigurationManager.ConnectionStrings[DatabaseName].ConnectionString;
		}

		/// <summary>
		/// Quotes an identifier: BOL_DATA becomes "BOL_DATA".
		/// </summary>
		public string PoeColAspas(string Name)
		{
			return "\"" + Name.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Writes a value as an SQL literal; text is quoted with its quotes doubled.
		/// </summary>
		public string ToSql(object Value, FieldType Type)
		{
			return "'" + Value.ToString().Replace("'", "''") + "'";
		}

		/// <summary>
		/// Runs a query whose values come as parameters @p0, @p1, ... and returns its rows.
		/// </summary>
		public DataTable Query(string Sql, params object[] Parameters)
		{
			DataTable Table = new DataTable();
			using (NpgsqlConnection Connection = new NpgsqlConnection(ConnectionString))
			using (NpgsqlDataAdapter Adapter = new NpgsqlDataAdapter(Command(Connection, Sql, Parameters)))
				Adapter.Fill(Table);
			return Table;
		}

		public int Execute(string Sql, params object[] Parameters)
		{
			using (NpgsqlConnection Connection = new NpgsqlConnection(ConnectionString))
			{
				Connection.Open();
				return Command(Connection, Sql, Parameters).ExecuteNonQuery();
			}
		}

		private static NpgsqlCommand Command(NpgsqlConnection Connection, string Sql, object[] Parameters)
		{
			NpgsqlCommand Command = new NpgsqlCommand(Sql, Connection);
			for (int i = 0; i < Parameters.Length; i++)
				Command.Parameters.AddWithValue("p" + i, Parameters[i] ?? DBNull.Value);
			return Command;
		}
	}

	/// <summary>
	/// One column's value in an item.
	/// </summary>
	public abstract class FieldBase
	{
		public string Name;
		protected object Value;

		protected FieldBase(string Name) { this.Name = Name; }

		public object GetValue() { return Value; }

		public virtual string GetFormattedValue()
		{
			return Value == null ? "" : System.Convert.ToString(Value, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Takes a value of the column's type, or text read with the current culture; empty is null.
		/// </summary>
		public void SetValue(object NewValue)
		{
			if (NewValue == null || NewValue is DBNull || NewValue as string == "")
				Value = null;
			else
				Value = Convert(NewValue);
		}

		protected abstract object Convert(object NewValue);

		public static FieldBase Create(string Name, FieldType Type)
		{
			switch (Type)
			{
				case FieldType.BigInt: return new LongField(Name);
				case FieldType.DateTime: return new DateField(Name);
				default: return new TextField(Name);
			}
		}
	}

	public class TextField : FieldBase
	{
		public TextField(string Name) : base(Name) { }
		protected override object Convert(object NewValue) { return NewValue.ToString(); }
	}

	public class LongField : FieldBase
	{
		public LongField(string Name) : base(Name) { }
		protected override object Convert(object NewValue) { return System.Convert.ToInt64(NewValue, CultureInfo.CurrentCulture); }
	}

	public class DateField : FieldBase
	{
		public DateField(string Name) : base(Name) { }

		public DateField(string Name, string Text) : base(Name) { SetValue(Text); }

		protected override object Convert(object NewValue)
		{
			return NewValue is DateTime ? NewValue : DateTime.Parse(NewValue.ToString(), CultureInfo.CurrentCulture);
		}

		public string GetFormattedValue(string Format)
		{
			return Value == null ? "" : ((DateTime)Value).ToString(Format, CultureInfo.CurrentCulture);
		}
	}
}
