using System;
using System.Threading.Tasks;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
	/// <summary>
	/// Task-Erweiterung für TimeSafe
	/// </summary>
    public static class TaskExtension
    {
		/// <summary>
		/// Ein Task synchron ausführen
		/// </summary>
		/// <typeparam name="T">Das Rückgabeobjekt</typeparam>
		/// <param name="pTask">Der auszuführende Task</param>
		/// <param name="pTimeout">Der Timeout dieser Abfrage</param>
		/// <returns>Das Ergebnis des Task im Typ T</returns>
		public static T FühreSynchronAus<T>(this Task<T> pTask, int pTimeout = 5000)
		{
			FühreTaskSynchronAus(pTask, pTimeout);

			// The task has completed by now, so Result does not block.
			return pTask.Result;
		}

		/// <summary>
		/// Ein Task synchron ausführen
		/// </summary>
		/// <param name="pTask">Der auszuführende Task</param>
		/// <param name="pTimeout">Der Timeout dieser Abfrage</param>
		public static void FühreSynchronAus(this Task pTask, int pTimeout = 5000)
		{
			FühreTaskSynchronAus(pTask, pTimeout);
		}

		private static void FühreTaskSynchronAus(Task pTask, int pTimeout = 5000)
		{
			try
			{
				// On timeout, an exception with message "TIMEOUT" is thrown. The task itself keeps
				// running.
				if (!pTask.Wait(pTimeout)) { throw new Exception("TIMEOUT"); }
			}
			catch (Exception ex)
			{
				// Wait wraps task failures in an AggregateException, so the first inner exception
				// is rethrown instead. The timeout exception has no inner exception and is
				// rethrown as is.
				if (ex.InnerException != null)
					throw ex.InnerException;
				else
					throw ex;
			}
		}
	}
}
