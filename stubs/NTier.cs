// Stand-in for the runtime library's data layer, over Npgsql: a provider runs the cursors that a
// data-store helper defines on the connection string that web.config gives for the helper's
// data store name, and reads each row into the buffers that the procedure handed over.
using System;
using System.Configuration;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Npgsql;

namespace GeneXus.Data.NTier
{
	public interface IFieldGetter
	{
		string getVarchar( int column );
		short getShort( int column );
		int getInt( int column );
		DateTime getGXDate( int column );
		byte[] getBytes( int column );
	}

	public interface IFieldSetter
	{
		void SetParameter( int index, object value );
	}

	public interface ICursor
	{
		CursorDef Definition { get; }
		bool ReadsRows { get; }
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, object[] parms );
		string getDataStoreName( );
	}

	public abstract class DataStoreHelperBase
	{
		public abstract string getDataStoreName( );

		/// <summary>Hands each parameter, in order, to the statement.</summary>
		public void setParameters( int cursor, IFieldSetter stmt, object[] parms )
		{
			for ( int i = 0; i < parms.Length; i++ )
				stmt.SetParameter(i + 1, parms[i]);
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor, object[] parms );
		void readNext( int cursor );
		short getStatus( int cursor );
		void close( int cursor );
		DateTime serverDate( );
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		private readonly IDataStoreHelper helper;
		private readonly object[][] buffers;
		private readonly ICursor[] cursors;
		private readonly NpgsqlConnection[] connections;
		private readonly NpgsqlDataReader[] readers;
		private readonly short[] status;

		public DataStoreProvider( GxContext context, IDataStoreHelper helper, object[][] buffers )
		{
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
			connections = new NpgsqlConnection[cursors.Length];
			readers = new NpgsqlDataReader[cursors.Length];
			status = new short[cursors.Length];
		}

		private NpgsqlConnection Open( )
		{
			var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings[helper.getDataStoreName()].ConnectionString);
			connection.Open();
			return connection;
		}

		/// <summary>Runs the cursor's statement; a query's first row is then in the buffers.</summary>
		public void execute( int cursor, object[] parms )
		{
			close(cursor);
			CursorDef definition = cursors[cursor].Definition;
			connections[cursor] = Open();
			var command = new NpgsqlCommand(definition.Statement, connections[cursor]);
			helper.setParameters(cursor, new FieldSetter(command, definition), parms ?? new object[0]);
			status[cursor] = 0;
			if ( cursors[cursor].ReadsRows )
			{
				readers[cursor] = command.ExecuteReader();
				readNext(cursor);
			}
			else
			{
				command.ExecuteNonQuery();
				close(cursor);
			}
		}

		public void readNext( int cursor )
		{
			if ( readers[cursor] != null && readers[cursor].Read() )
				helper.getResults(cursor, new FieldGetter(readers[cursor]), buffers[cursor]);
			else
				status[cursor] = 101;
		}

		/// <summary>0 while a row is in the buffers, 101 past the last one.</summary>
		public short getStatus( int cursor )
		{
			return status[cursor];
		}

		public void close( int cursor )
		{
			readers[cursor]?.Dispose();
			readers[cursor] = null;
			connections[cursor]?.Dispose();
			connections[cursor] = null;
		}

		public DateTime serverDate( )
		{
			using ( NpgsqlConnection connection = Open() )
			using ( var command = new NpgsqlCommand("SELECT CURRENT_DATE", connection) )
				return (DateTime)command.ExecuteScalar();
		}

		private class FieldSetter : IFieldSetter
		{
			private readonly NpgsqlCommand command;
			private readonly CursorDef definition;

			public FieldSetter( NpgsqlCommand command, CursorDef definition )
			{
				this.command = command;
				this.definition = definition;
			}

			public void SetParameter( int index, object value )
			{
				command.Parameters.AddWithValue(definition.ParameterNames[index - 1], value ?? DBNull.Value);
			}
		}

		/// <summary>Reads the row's columns, numbered from 1; a null reads as the type's empty value.</summary>
		private class FieldGetter : IFieldGetter
		{
			private readonly NpgsqlDataReader reader;

			public FieldGetter( NpgsqlDataReader reader )
			{
				this.reader = reader;
			}

			private T Get<T>( int column, T empty )
			{
				return reader.IsDBNull(column - 1) ? empty : (T)Convert.ChangeType(reader.GetValue(column - 1), typeof(T));
			}

			public string getVarchar( int column ) => Get(column, "");
			public short getShort( int column ) => Get<short>(column, 0);
			public int getInt( int column ) => Get(column, 0);
			public DateTime getGXDate( int column ) => Get(column, DateTime.MinValue);
			public byte[] getBytes( int column ) => Get(column, new byte[0]);
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	/// <summary>A cursor's name, its SQL and the names of its parameters, in order.</summary>
	public class CursorDef
	{
		public readonly string Name;
		public readonly string Statement;
		public readonly string[] ParameterNames;

		public CursorDef( string name, string statement, params string[] parameterNames )
		{
			Name = name;
			Statement = statement;
			ParameterNames = parameterNames;
		}
	}

	public abstract class Cursor : ICursor
	{
		protected Cursor( CursorDef definition )
		{
			Definition = definition;
		}

		public CursorDef Definition { get; }
		public abstract bool ReadsRows { get; }
	}

	/// <summary>A query read row by row.</summary>
	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef definition ) : base(definition)
		{
		}

		public override bool ReadsRows => true;
	}

	/// <summary>An insert, update or delete.</summary>
	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef definition ) : base(definition)
		{
		}

		public override bool ReadsRows => false;
	}
}
