// Stand-in for Google Play in-app review: the request and the launch of the review flow are recorded.
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Stubs.Host;

namespace Xamarin.Google.Android.Play.Core.Review
{
    public interface IReviewManager
    {
        Task<ReviewInfo> RequestReviewFlowAsync();

        Task LaunchReviewFlowAsync(Activity activity, ReviewInfo reviewInfo);
    }

    public class ReviewInfo : Java.Lang.Object
    {
        internal ReviewInfo() { }
    }

    public static class ReviewManagerFactory
    {
        public static IReviewManager Create(Context context) => new Gerenciador();

        sealed class Gerenciador : IReviewManager
        {
            public Task<ReviewInfo> RequestReviewFlowAsync()
            {
                Hospedeiro.Anotar(Hospedeiro.Registros.Avaliacoes, "RequestReviewFlow");
                return Task.FromResult(new ReviewInfo());
            }

            /// <summary>
            /// Nothing is displayed: the call is only recorded with the activity's type name, and
            /// it completes at once.
            /// </summary>
            public Task LaunchReviewFlowAsync(Activity activity, ReviewInfo reviewInfo)
            {
                Hospedeiro.Anotar(Hospedeiro.Registros.Avaliacoes, "LaunchReviewFlow " + activity?.GetType().Name);
                return Task.CompletedTask;
            }
        }
    }
}
