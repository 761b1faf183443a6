// Stand-in for the bot store's bot record, as the service sends it.
namespace BotStore
{
    public class BotInfo
    {
        public string BotContentLink { get; set; }

        public int BotId { get; set; }

        public string BotName { get; set; }
    }
}
