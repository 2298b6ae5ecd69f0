/*
 * Checks that the CommonService customer lookup finds a PAN inserted straight into
 * evsaro_customer_master in any letter case, but not that PAN with an extra character.
 */
using System;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J23EvsaroPanTests
    {
        [Fact]
        public void J23_pan_in_the_evsaro_view_in_another_case_is_found_an_unknown_one_is_not()
        {
            // Five fixed letters and five upper-cased GUID hex digits give a fresh ten-character
            // PAN on each run.
            var pan = "ABCDE" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
            // Evsaro Seeds' own system fills its customer table.
            DatabaseFixture.Execute("INSERT INTO evsaro_customer_master (PANNo) VALUES (@p)", ("@p", pan));
            Assert.True(CommonService.IfExistingCustomerOfEvsaroSeeds(pan.ToLower()));
            Assert.False(CommonService.IfExistingCustomerOfEvsaroSeeds(pan + "X"));
        }
    }
}
