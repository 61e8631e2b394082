/*
 * Carries the transfer market state for its window. The static factory stores it as passed, null
 * included.
 */
using FootbalTycoon.Domain;

namespace FootbalTycoon.UI.Game.Components.Windows.TransferMarketWindow
{
	public sealed class TransferMarketWindowModel
	{
		public UserTransferMarket TransferMarket;

		public static TransferMarketWindowModel CreateTransferMarketWindowModel(UserTransferMarket transferMarket)
		{
			return new TransferMarketWindowModel {TransferMarket = transferMarket};
		}
	}
}
