using System;
using System.Data;

namespace RondeSuisse
{
	/// <summary>
	/// C'est l'événement transaction
	/// </summary>
	public class clsTransactionEventArgs : System.EventArgs
	{
		private IDbTransaction myTransaction;
		/// <summary>
		/// Initialisation de la classe avec la transaction
		/// </summary>
		/// <param name="myTransaction">La transaction</param>
		public clsTransactionEventArgs(IDbTransaction myTransaction)
		{
			// Carries the transaction so that handlers can take part in it.
			this.myTransaction = myTransaction;
		}
		/// <summary>
		/// Transaction
		/// </summary>
		public IDbTransaction Transaction
		{
			get {return myTransaction;}

		}

	}
}
