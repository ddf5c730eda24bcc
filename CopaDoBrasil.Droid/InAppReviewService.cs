/*
 * Asks Google Play for a review flow for the activity currently in front, then launches it over
 * that same activity; any exception from these steps is caught inside the method.
 */
using System;
using System.Threading.Tasks;
using Plugin.CurrentActivity;
using Xamarin.Google.Android.Play.Core.Review;

namespace CopaDoBrasil.Droid
{
    /// <summary>
    /// Asks Google Play for its in-app rating flow over the current activity.
    /// </summary>
    public class InAppReviewService
    {
        public async Task LaunchReview()
        {
            try
            {
                var activity = CrossCurrentActivity.Current.Activity;

                var reviewManager = ReviewManagerFactory.Create(activity);
                // The launch needs the ReviewInfo that this request returns, so the two awaits
                // must run in this order.
                var reviewInfo = await reviewManager.RequestReviewFlowAsync();
                await reviewManager.LaunchReviewFlowAsync(activity, reviewInfo);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
