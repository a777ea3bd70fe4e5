/*
 * Assigns a category key string to the Tag of each salary column, then builds the Items dictionary
 * that maps each key to its display label. Columns given the same key, such as the five insurance
 * columns, fall under one Items entry, so the key read from any of them names the same label. The
 * dispose override releases the designer's component container before the base form cleans up.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Salary
{
    public partial class frmSalaryCredit : Lib.frmBase
    {
        private void SetColsTag()
        {
            
            // Chained assignment gives both columns the same tag. A tag has a label only when it
            // equals an Items key character for character, so "Festivel" must be spelled the same
            // way in both places.
            this.xAddHoure.Tag = this.xAddPrice.Tag = "Add";
            this.xNightingHourCount.Tag = this.NightWorkingPrice.Tag = "NightWorking";
            this.xShiftHourCount.Tag = this.xShiftPrice.Tag = "Shift";
            this.xLeaveDays.Tag = this.xLeaveHour.Tag = "Leave";
            this.xAbsentDays.Tag = "Absent";
            this.xBadWeatherPrice.Tag = "BadWeather";
            this.xTransferPrice.Tag = "Transfer";
            this.xAttractionPrice.Tag = "Attraction";
            this.xChildPrice.Tag = "Child";
            this.xMarryPrice.Tag = "Marry";
            this.HousingPrice.Tag = "Housing";
            this.TravelPrice.Tag = "Travel";
            this.xFoodPrice.Tag = "Food";
            this.xFestivalPrice.Tag = "Festivel";
            this.xRewardPrice.Tag = "Reward";
            this.xBaseYearsPrice.Tag = "BaseYears";
            this.xYearsPrice.Tag = "Years";
            this.xIncPriceTaxable.Tag = "OtherIncTaxable";
            this.xIncPrice.Tag = "OtherInc";
            this.xEntryDelay.Tag = this.xLeavingSooner.Tag = this.xLateFine.Tag = "LateFine";
            this.xDutyWithInsurance.Tag = this.xInsurancePrice.Tag = this.xMasterInsurance20PercentPrice.Tag = this.xMasterInsurancePrice.Tag = this.xUnemploymentPrice.Tag = "Insurance";
            this.xLeaderPrice.Tag = "LeaderPrice";
            this.xDutyWithTax.Tag =this.xTaxPrice.Tag = "Tax";
            this.xHelpingPrice.Tag = "Helping";
            this.xLoanPrice.Tag = "Loan";
            this.xOtherDecrementPrice.Tag = "OtherDec";


            // Building a new dictionary on each call lets SetColsTag run again without Add
            // throwing on keys that are already present. Within one call each key must be added
            // only once, because Add throws ArgumentException on a duplicate.
            Items = new Dictionary<string, string>();
            Items.Add("Add", "اضافه کاری");
            Items.Add("NightWorking", "شب کاری");
            Items.Add("Shift", "نوبت کاری");
            Items.Add("Leave", "مرخصی");
            Items.Add("Absent", "غیبت");
            Items.Add("BadWeather", "بدی آب و هوا");
            Items.Add("Transfer", "ایاب و ذهاب");
            Items.Add("Attraction", "حق جذب");
            Items.Add("Child", "حق اولاد");
            Items.Add("Marry", "حق تأهل");
            Items.Add("Housing", "حق مسکن");
            Items.Add("Travel", "حق مأموریت");
            Items.Add("Food", "حق بن و خواربار");
            Items.Add("Festivel", "عیدی");
            Items.Add("Reward", "پاداش");
            Items.Add("BaseYears", "پایه سنوات");
            Items.Add("Years", "سنوات");
            Items.Add("OtherIncTaxable", "سایر مشمول");
            Items.Add("OtherInc", "سایر عدم مشمول");
            Items.Add("LateFine", "تأخیر/تعجیل");
            Items.Add("Insurance", "بیمه");
            Items.Add("LeaderPrice", "بیمه سهم کارفرما");
            Items.Add("Tax", "مالیات");
            Items.Add("Helping", "مساعده");
            Items.Add("Loan", "وام");
            Items.Add("OtherDec", "سایر کسورات");

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }


        #region dispose code

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call and only when the
            // designer created a container. The finalizer path skips this step.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs in every case, so the form's own resources are still released.
            base.Dispose(disposing);
        }
        #endregion dispose code



    }
}
