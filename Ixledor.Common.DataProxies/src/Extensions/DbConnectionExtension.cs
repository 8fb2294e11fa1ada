/*
 * Reports whether an IDbConnection opens: true when Open returns, false with a console line of
 * state and message when it throws; Close runs either way.
 */
using System;
using System.Data;

namespace Ixledor.Common.DataProxies.Extensions
{
  public static class DbConnectionExtension
  {
    public static bool TestConnection(this IDbConnection connection)
    {
      try
      {
        connection.Open();

        return true;
      }
      catch (Exception ex)
      {
        Console.WriteLine("TestConnection Error: {0} {1}", connection.State, ex.Message);
        return false;
      }
      finally
      {
        connection.Close();
      }
    }
  }
}
