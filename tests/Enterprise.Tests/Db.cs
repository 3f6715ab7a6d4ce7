using System;
using System.Diagnostics;
using System.Windows.Forms;
using Npgsql;

namespace Enterprise.Tests
{
    /// <summary>
    /// Puts the rows a test needs into the database that .ci/run creates, and waits for screens.
    /// </summary>
    static class Db
    {
        static Db()
        {
            // MEDIA_TEST_DB names another database (several test runs on one machine)
            string db = Environment.GetEnvironmentVariable("MEDIA_TEST_DB");
            if (!string.IsNullOrEmpty(db))
                Budget.Properties.Properties.Settings.Default.ConnectionString = "Host=localhost;Database=" + db + ";Username=media;Password=media";
        }

        /// <summary>Runs SQL with @p0, @p1, ... taken from args.</summary>
        public static void Exec(string sql, params object[] args)
        {
            using (var conn = new NpgsqlConnection(Budget.Properties.Properties.Settings.Default.ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Empties the tables.</summary>
        public static void Clear(params string[] tables)
        {
            Exec("truncate " + string.Join(",", tables));
        }

        /// <summary>Pumps the message loop until the condition holds (callBackWork has run).</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
