// Stand-in for Plugin.Share: Share records the message handed to the system share sheet.
using System.Threading.Tasks;
using Stubs.Host;

namespace Plugin.Share
{
    public interface IShare
    {
        Task<bool> Share(Abstractions.ShareMessage message);
    }

    public static class CrossShare
    {
        public static IShare Current { get; } = new Compartilhamento();

        sealed class Compartilhamento : IShare
        {
            public Task<bool> Share(Abstractions.ShareMessage message)
            {
                // No share sheet opens: the message is only recorded, and the answer is always
                // true.
                Hospedeiro.Anotar(Hospedeiro.Registros.Compartilhamentos, message.Title + ": " + message.Text);
                return Task.FromResult(true);
            }
        }
    }
}

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Title { get; set; }

        public string Text { get; set; }
    }
}
