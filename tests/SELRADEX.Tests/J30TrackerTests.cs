/*
 * Checks that an unseen caption reports "not defined" and that, after two saves, the caption
 * reports the later save's time as dd/MM/yyyy hh:mm:ss tt text.
 */
using System;
using System.Threading;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J30TrackerTests
    {
        [Fact]
        public void J30_last_update_of_a_caption_is_the_later_save()
        {
            var caption = "Form-" + Guid.NewGuid().ToString("N");
            Assert.Equal("not defined", TrackerService.GetLastUpdateByCaption(caption));
            TrackerService.Save(caption);
            // The text holds whole seconds only, so waiting over a second keeps the two save times
            // apart.
            Thread.Sleep(1100);
            var later = TrackerService.Save(caption);
            Assert.Equal(later.LastUpdateDate.Value.ToString("dd/MM/yyyy hh:mm:ss tt"), TrackerService.GetLastUpdateByCaption(caption));
        }
    }
}
