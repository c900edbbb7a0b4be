// Stand-in for the PlayStation Mobile in-app purchase service (UnityEngine.PSM): a billing service
// is not rebuilt. Its catalogue is the game's 15 products; each request runs (State RUNNING) and
// finishes on a later frame. A purchase answers unpaid (CANCEL, no ticket) unless a test's own call
// to InAppPurchaseDialog.PayForTests(true) lets it pay; then tickets are granted and consumed.
using System;
using System.Collections.Generic;
using UnityEngine.PSM.Environment;

namespace UnityEngine.PSM.Environment
{
	public enum CommonDialogState { NONE, RUNNING, FINISHED }

	public enum CommonDialogResult { OK, CANCEL, ERROR }
}

namespace UnityEngine.PSM.Services
{
	public enum InAppPurchaseCommand
	{
		UNKNOWN, PURCHASE, CONSUME,
		Purchase = PURCHASE, Consume = CONSUME
	}

	public enum InAppPurchaseTicketType { PERMANENT, CONSUMABLE }

	public class InAppPurchaseProduct
	{
		internal int count;
		internal bool valid;

		public string Label { get; internal set; }
		public InAppPurchaseTicketType TicketType { get; internal set; }
		public bool IsTicketValid { get { return valid; } }
		public int ConsumableTicketCount { get { return count; } }
	}

	public class InAppPurchaseProductList
	{
		internal readonly List<InAppPurchaseProduct> products = new List<InAppPurchaseProduct>();

		public int Count { get { return products.Count; } }
		public InAppPurchaseProduct this[int index] { get { return products[index]; } }
		public InAppPurchaseProduct this[string label] { get { return products.Find(p => p.Label == label); } }
	}

	public class InAppPurchaseDialog
	{
		static readonly string[] permanent = { "APACHE", "DRONES", "BPLANE", "DESTRO", "V45V45", "INFAMO" };
		static readonly string[] consumable = { "ONEMIL", "4MILON", "TENMIL", "TWOSPS", "SIXSPS", "TENSPS", "20M10S", "30M15S", "50M24S" };

		// The account's tickets, kept by the service across dialogs.
		static readonly Dictionary<string, int> tickets = new Dictionary<string, int>();
		static bool pays;

		readonly InAppPurchaseProductList list = new InAppPurchaseProductList();
		Action finish;
		int requestFrame;
		CommonDialogState state = CommonDialogState.NONE;
		CommonDialogResult result = CommonDialogResult.OK;
		bool productInfo;
		bool ticketInfo;

		public InAppPurchaseDialog()
		{
			foreach (string label in permanent) list.products.Add(new InAppPurchaseProduct { Label = label, TicketType = InAppPurchaseTicketType.PERMANENT });
			foreach (string label in consumable) list.products.Add(new InAppPurchaseProduct { Label = label, TicketType = InAppPurchaseTicketType.CONSUMABLE });
		}

		// Only a test may make the store pay; nothing in the game or the host calls this.
		public static void PayForTests(bool paid) { pays = paid; }

		internal static void Reset()
		{
			pays = false;
			tickets.Clear();
		}

		void Due()
		{
			if (state == CommonDialogState.RUNNING && Engine.frame > requestFrame)
			{
				state = CommonDialogState.FINISHED;
				finish();
			}
		}

		public CommonDialogState State { get { Due(); return state; } }
		public CommonDialogResult Result { get { Due(); return result; } }
		public bool IsProductInfoComplete { get { Due(); return productInfo; } }
		public bool IsTicketInfoComplete { get { Due(); return ticketInfo; } }
		public InAppPurchaseProductList ProductList { get { Due(); return list; } }

		void Request(Action done)
		{
			Due();
			if (state == CommonDialogState.RUNNING) throw new InvalidOperationException("a request is running");
			state = CommonDialogState.RUNNING;
			requestFrame = Engine.frame;
			finish = done;
		}

		void ReadTickets()
		{
			foreach (InAppPurchaseProduct p in list.products)
			{
				int n;
				tickets.TryGetValue(p.Label, out n);
				p.count = p.TicketType == InAppPurchaseTicketType.CONSUMABLE ? n : 0;
				p.valid = n > 0;
			}
			ticketInfo = true;
		}

		public void GetProductInfo(string[] labels) { Request(() => { productInfo = true; result = CommonDialogResult.OK; }); }

		public void GetTicketInfo() { Request(() => { ReadTickets(); result = CommonDialogResult.OK; }); }

		public void Purchase(string label)
		{
			Request(() =>
			{
				InAppPurchaseProduct p = list[label];
				if (!pays || p == null || (p.TicketType == InAppPurchaseTicketType.PERMANENT && p.valid))
				{
					result = CommonDialogResult.CANCEL;
					return;
				}
				int n;
				tickets.TryGetValue(label, out n);
				tickets[label] = p.TicketType == InAppPurchaseTicketType.CONSUMABLE ? n + 1 : 1;
				ReadTickets();
				result = CommonDialogResult.OK;
			});
		}

		public void Consume(string label)
		{
			Request(() =>
			{
				int n;
				tickets.TryGetValue(label, out n);
				InAppPurchaseProduct p = list[label];
				if (p == null || p.TicketType != InAppPurchaseTicketType.CONSUMABLE || n == 0)
				{
					result = CommonDialogResult.ERROR;
					return;
				}
				tickets[label] = n - 1;
				ReadTickets();
				result = CommonDialogResult.OK;
			});
		}
	}
}
