/*
 * Holds aggregate counters for a profile: money spent and earned as decimal amounts, and integer
 * totals for words, online minutes, video calls, favourites and feedbacks.
 */
namespace NorvoNia.Common.Dto.UserData
{
    public class ProfileStatsDto
    {
        public decimal MoneySpent { get; set; }
        public decimal MoneyEarned { get; set; }
        
        public int WordsLearned { get; set; }
        public int WordsAdded { get; set; }
        public int MinutesOnline { get; set; }
        public int VideoCalls { get; set; }

        public int TotalFavs { get; set; }
        public int TotalFeedbacks { get; set; }
    }
}
