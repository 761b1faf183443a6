// Stand-in for the bot store's sale record, as the service sends it.
using System;

namespace BotStore
{
    public class SaleInfo
    {
        public int BotId { get; set; }

        public DateTime Date { get; set; }

        public int Id { get; set; }

        public bool IsRefunded { get; set; }

        public bool IsSubscription { get; set; }

        public int PriceForClient { get; set; }

        public int PriceForProject { get; set; }

        public DateTime SubscriptionDate { get; set; }

        public int SubscriptionDaysCount { get; set; }
    }
}
