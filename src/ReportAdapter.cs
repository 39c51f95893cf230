/*
 * Runs one SELECT through a SqlCommand and a SqlDataAdapter and fills DataTables with the result,
 * with a timeout of 120 seconds. The constructor that is called fixes the command's parameters:
 * none, one Guid, two Guids, or one Guid and two DateTime values. Each Fill method first checks
 * that the parameter count matches its own arguments, then sets the values by position and fills.
 * A caller must therefore pair each constructor with its matching Fill overload. After Dispose
 * both fields are null, so any later Fill call throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SolleFen
{
    public class ReportAdapter : IDisposable
    {
        /// <summary>
        /// Also serves as the adapter's select command, so values set on its parameters take effect
        /// in the next adapter.Fill.
        /// </summary>
        private SqlCommand command;
        private SqlDataAdapter adapter;

        public ReportAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            command = new SqlCommand(selectCommandText, selectConnection);
            // Raises the SqlCommand default of 30 seconds to 120 seconds for long report queries.
            command.CommandTimeout = 120;
            this.adapter = new SqlDataAdapter(command);
        }

        public ReportAdapter(string selectCommandText, SqlConnection selectConnection, string elementParameterName)
        {
            command = new SqlCommand(selectCommandText, selectConnection);
            command.CommandTimeout = 120;
            // Added without a value; FillByElement sets it at index 0 just before each fill.
            command.Parameters.Add(elementParameterName, SqlDbType.UniqueIdentifier);
            this.adapter = new SqlDataAdapter(command);
        }

        public ReportAdapter(string selectCommandText, SqlConnection selectConnection, string elementParameterName, string element2ParameterName)
        {
            command = new SqlCommand(selectCommandText, selectConnection);
            command.CommandTimeout = 120;
            command.Parameters.Add(elementParameterName, SqlDbType.UniqueIdentifier);
            command.Parameters.Add(element2ParameterName, SqlDbType.UniqueIdentifier);

            this.adapter = new SqlDataAdapter(command);
        }

        public ReportAdapter(string selectCommandText, SqlConnection selectConnection, string elementParameterName, string dateParameterName1, string dateParameterName2)
        {
            command = new SqlCommand(selectCommandText, selectConnection);
            command.CommandTimeout = 120;
            command.Parameters.Add(elementParameterName, SqlDbType.UniqueIdentifier);
            // Only the order of these parameters matters to the Fill overload: Element goes to
            // index 0, Date1 to index 1 and Date2 to index 2, whatever the names are.
            command.Parameters.Add(dateParameterName1, SqlDbType.DateTime);
            command.Parameters.Add(dateParameterName2, SqlDbType.DateTime);

            this.adapter = new SqlDataAdapter(command);
        }

        /// <summary>
        /// Can be called more than once: a second call finds both fields null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (adapter != null)
            {
                adapter.Dispose();
                adapter = null;
            }
            if (command != null)
            {
                command.Dispose();
                command = null;
            }
        }

        public void Fill(DataTable table)
        {
            // Stops a fill with a parameterized command whose parameters were never given values.
            if (command.Parameters.Count > 0) throw new Exception("Not supported with Element-Parameter! Use FillByElement");
            adapter.Fill(table);
        }

        public void FillByElement(DataTable table, Guid Element)
        {
            // Requires exactly one parameter, so adapters built with two Guids or with dates are
            // refused here too.
            if (command.Parameters.Count != 1) throw new Exception("Not supported without Element-Parameter! Use Fill");
            command.Parameters[0].Value = Element;
            adapter.Fill(table);
        }

        public void FillByElement(DataTable table, Guid Element, Guid Element2)
        {
            if (command.Parameters.Count != 2) throw new Exception("Not supported without 2 Element-Parameter!");
            command.Parameters[0].Value = Element;
            command.Parameters[1].Value = Element2;
            adapter.Fill(table);
        }

        public void FillByElement(DataTable table, Guid Element, DateTime Date1, DateTime Date2)
        {
            // Only the constructor that takes a Guid and two dates creates three parameters, so
            // the count identifies that constructor.
            if (command.Parameters.Count != 3) throw new Exception("Not supported without 3 Parameter!");
            command.Parameters[0].Value = Element;
            command.Parameters[1].Value = Date1;
            command.Parameters[2].Value = Date2;
            adapter.Fill(table);
        }
    }
}
