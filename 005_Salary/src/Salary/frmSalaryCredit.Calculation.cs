/*
 * Keeps the derived money columns of a salary-credit detail row in step while its cells are
 * edited. A ColumnChanging handler compares each proposed value with the current one and raises a
 * per-group flag only on a real numeric change. The matching ColumnChanged handler then recomputes
 * that group and clears its flag. The recomputations write back into the same row, and each write
 * raises both events again, so an edit ripples forward: days and day price feed the base,
 * overtime, shift and night prices; those feed the duty price; CalcInsurance turns income into
 * insurance and tax; decrements are summed; and the credit is income minus decrements. Every cell
 * is read through ToString and TryParse, so empty, DBNull or unparsable cells count as zero or
 * false.
 */
using System;
using System.Data;
using System.Linq;

namespace Salary
{
    public partial class frmSalaryCredit : Lib.frmBase
    {
        #region Calc Events
        /// <summary>
        /// Runs after a cell has been stored. The blocks run in a fixed order, and each checks the
        /// changed column and, for most, a flag raised in ColumnChanging. A write inside a block
        /// raises nested events before the rest of this call continues, so later blocks can see
        /// values already updated by those nested calls.
        /// </summary>
        private void spSalaryCreditDetails_Select_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Base price follows days times day price, e.g. 30 days at 100000 gives 3000000. It is
            // written only when different, so an unchanged value raises no further events.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn)
            {
                long BasePrice = 0;
                long.TryParse(e.Row["xSalaryBasePrice"].ToString(), out BasePrice);
                int ActivityDays = 0;
                int.TryParse(e.Row["xActivityDays"].ToString(), out ActivityDays);
                decimal DayPrice = 0;
                decimal.TryParse(e.Row["xSalaryDayPrice"].ToString(), out DayPrice);
                if (ActivityDays * DayPrice != BasePrice) e.Row["xSalaryBasePrice"] = ActivityDays * DayPrice;
            }

            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddHoureColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xNightingHourCountColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xShiftHourCountColumn) &&
                salaryDayPriceChanged)
            {
                decimal DayPrice = 0;
                decimal.TryParse(e.Row["xSalaryDayPrice"].ToString(), out DayPrice);
                decimal AddHoure = 0;
                decimal.TryParse(e.Row["xAddHoure"].ToString(), out AddHoure);
                decimal ShiftHourCount = 0;
                decimal.TryParse(e.Row["xShiftHourCount"].ToString(), out ShiftHourCount);
                decimal NightingHourCount = 0;
                decimal.TryParse(e.Row["xNightingHourCount"].ToString(), out NightingHourCount);
                decimal AddHoureFactor = 1.4M;
                decimal ShiftHourFactor = 1.4M;
                decimal NightHourFactor = 1.4M;
                // TryParse sets its output to 0 on failure, so the 1.4 initial values do not
                // survive a missing or bad setting; the zero checks below are what actually supply
                // the default.
                decimal.TryParse(Lib.Registery.SystemRecord[Lib.Registery.SR.DailyAddHourFactor].ToString(), out AddHoureFactor);
                decimal.TryParse(Lib.Registery.SystemRecord[Lib.Registery.SR.DailyShiftHourFactor].ToString(), out ShiftHourFactor);
                decimal.TryParse(Lib.Registery.SystemRecord[Lib.Registery.SR.DailyNightHourFactor].ToString(), out NightHourFactor);
                // A zero or unreadable factor is replaced with 1.4, and "1.4" is written back to
                // the system record so later reads find a usable value.
                if (AddHoureFactor == 0)
                {
                    AddHoureFactor = 1.4M;
                    Lib.Registery.SystemRecord[Lib.Registery.SR.DailyAddHourFactor] = "1.4";
                }
                if (ShiftHourFactor == 0)
                {
                    ShiftHourFactor = 1.4M;
                    Lib.Registery.SystemRecord[Lib.Registery.SR.DailyShiftHourFactor] = "1.4";
                }
                if (NightHourFactor == 0)
                {
                    NightHourFactor = 1.4M;
                    Lib.Registery.SystemRecord[Lib.Registery.SR.DailyNightHourFactor] = "1.4";
                }

                // Each price is day price times factor times hours, divided by 7.33 and truncated
                // toward zero by the long cast; e.g. day price 733000, 10 extra hours and factor
                // 1.4 give 733000 × 14 / 7.33 = 1400000.
                long AddPrice = (long)(DayPrice * (AddHoureFactor * AddHoure) / 7.33M);
                // Writing xAddPrice raises ColumnChanging, which can set DutyPriceChanged, so the
                // duty price may be recomputed after each of these three writes with partly
                // updated inputs.
                e.Row["xAddPrice"] = AddPrice;

                long ShiftPrice = (long)(DayPrice * (ShiftHourFactor * ShiftHourCount) / 7.33M);
                e.Row["xShiftPrice"] = ShiftPrice;
                long DailyNightWorkingPrice = (long)(DayPrice * (NightHourFactor * NightingHourCount) / 7.33M);
                e.Row["xNightWorkingPrice"] = DailyNightWorkingPrice;

                // Cleared only after all three writes, so the flag raised again by the nested
                // event for xAddPrice is also dropped.
                salaryDayPriceChanged = false;
            }

            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAbsentDaysColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xNightWorkingPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xShiftPriceColumn) &&
                DutyPriceChanged)
            {
                // Lowered before the row is written, so this block runs once per raised flag even
                // while the write's nested events are in progress.
                DutyPriceChanged = false;
                int ActivityDays = 0;
                int.TryParse(e.Row["xActivityDays"].ToString(), out ActivityDays);
                decimal DayPrice = 0;
                decimal.TryParse(e.Row["xSalaryDayPrice"].ToString(), out DayPrice);
                int AbsentDays = 0;
                int.TryParse(e.Row["xAbsentDays"].ToString(), out AbsentDays);
                decimal AddPrice = 0;
                decimal.TryParse(e.Row["xAddPrice"].ToString(), out AddPrice);
                decimal NightWorkingPrice = 0;
                decimal.TryParse(e.Row["xNightWorkingPrice"].ToString(), out NightWorkingPrice);
                decimal ShiftPrice = 0;
                decimal.TryParse(e.Row["xShiftPrice"].ToString(), out ShiftPrice);

                // Paid days times day price plus the three extra prices; e.g. 30 active days, 2
                // absent, day price 100000 and 50000 overtime give 28 × 100000 + 50000 = 2850000.
                // More absent than active days makes the first term negative.
                decimal DutyPrice = (ActivityDays - AbsentDays) * DayPrice + AddPrice + NightWorkingPrice + ShiftPrice;
                decimal OldDutyPrice = 0;
                // An unreadable old value counts as 0. The write happens only on a real change,
                // and it is that write which reaches CalcInsurance through the income flag.
                if ((decimal.TryParse(e.Row["xDutyPrice"].ToString(), out OldDutyPrice) ? OldDutyPrice : 0) != DutyPrice)
                    e.Row["xDutyPrice"] = DutyPrice;


                DutyPriceChanged = false;
            }

            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xEntryDelayColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeavingSoonerColumn) && finePricechanged)
            {
                long SalaryDayPrice = 0;
                // The day price is read as a long here, unlike the decimal reads above, so a value
                // with a fractional part fails to parse and counts as 0.
                long.TryParse(e.Row["xSalaryDayPrice"].ToString(), out SalaryDayPrice);
                decimal EntryDelay = 0;
                decimal.TryParse(e.Row["xEntryDelay"].ToString(), out EntryDelay);
                decimal LeavingSooner = 0;
                decimal.TryParse(e.Row["xLeavingSooner"].ToString(), out LeavingSooner);
                // Entry delay and leaving-sooner are summed and divided by 60, then scaled by a
                // fixed 1.4 (not the registry factors) and by day price over 7.33, then truncated;
                // e.g. day price 733000 with 20 + 40 gives 733000 × 1.4 / 7.33 = 140000.
                long LateFine = (long)((decimal)SalaryDayPrice * (1.4M * (EntryDelay + LeavingSooner) / 60) / 7.33M);
                e.Row["xLateFine"] = LateFine;
                finePricechanged = false;
            }
            // Any change to an income component recomputes the income total, insurance and tax
            // through CalcInsurance.
            if (dutyAndIncPriceChanged && (
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xDutyPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xBadWeatherPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xTransferPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xChildPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xMarryPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xBaseYearsPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xYearsPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAttractionPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xHousingPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xTravelPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xFoodPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xRewardPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xIncPriceTaxableColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xIncPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xFestivalPriceColumn))
            {
                CalcInsurance(e.Row);
            }

            if (DecPriceChanged && (
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xHelpingPriceColumn ||
                    e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLoanPriceColumn ||
                    e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xTaxPriceColumn ||
                    e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xOtherDecrementPriceColumn ||
                    e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLateFineColumn ||
                    e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xInsurancePriceColumn ||
                    e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeaderPriceColumn
                ))
            {
                decimal Helping = 0;
                decimal.TryParse(e.Row["xHelpingPrice"].ToString(), out Helping);
                decimal Loan = 0;
                decimal.TryParse(e.Row["xLoanPrice"].ToString(), out Loan);
                decimal TaxPrice = 0;
                decimal.TryParse(e.Row["xTaxPrice"].ToString(), out TaxPrice);
                decimal OtherDec = 0;
                decimal.TryParse(e.Row["xOtherDecrementPrice"].ToString(), out OtherDec);
                decimal LateFine = 0;
                decimal.TryParse(e.Row["xLateFine"].ToString(), out LateFine);
                decimal Insurance = 0;
                decimal.TryParse(e.Row["xInsurancePrice"].ToString(), out Insurance);
                decimal Leader = 0;
                decimal.TryParse(e.Row["xLeaderPrice"].ToString(), out Leader);
                // The leader price reduces the decrement total instead of adding to it; e.g.
                // 100000 loan, 200000 tax, 70000 insurance and 50000 leader give 320000.
                decimal Total = (Helping + Loan + TaxPrice + OtherDec + LateFine + Insurance) - Leader;
                // This write raises the credit flag through ColumnChanging, so the credit block
                // below recomputes in the nested call.
                e.Row["xSumDecrement"] = Total;

                DecPriceChanged = false;
            }

            // Unlike the other blocks, this one runs for any column whenever the flag is set. It
            // also runs on any change of the two totals, even when the flag is down.
            if (CreditPriceChanged ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSumDutyIncPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSumDecrementColumn)
            {
                long SumDuty = 0;
                long.TryParse(e.Row["xSumDutyIncPrice"].ToString(), out SumDuty);
                long SumDec = 0;
                long.TryParse(e.Row["xSumDecrement"].ToString(), out SumDec);
                // e.g. income 10000000 and decrements 1500000 give a credit of 8500000. The credit
                // is written only when it differs from the stored value.
                long SumCredit = SumDuty - SumDec;
                long OldCredit = 0;
                long.TryParse(e.Row["xCreditPrice"].ToString(), out OldCredit);
                if (OldCredit != SumCredit)
                    e.Row["xCreditPrice"] = SumCredit;
                CreditPriceChanged = false;
                // SetSumDetails is called on every pass through this block, even when the credit
                // did not change.
                SetSumDetails();
            }


        }


        /// <summary>
        /// Recomputes, from one row's income components, the income total, the insurable and
        /// taxable bases, the employee and employer insurance shares and the bracketed tax, and
        /// writes them back. Each write raises the row's change events. Setting xInsurancePrice and
        /// xTaxPrice re-sums the decrements, and setting xSumDutyIncPrice recomputes the credit.
        /// </summary>
        void CalcInsurance(DataRow Row)
        {
            decimal Duty = 0;
            decimal.TryParse(Row["xDutyPrice"].ToString(), out Duty);
            decimal BW = 0;
            decimal.TryParse(Row["xBadWeatherPrice"].ToString(), out BW);
            decimal Transfer = 0;
            decimal.TryParse(Row["xTransferPrice"].ToString(), out Transfer);
            decimal Children = 0;
            decimal.TryParse(Row["xChildPrice"].ToString(), out Children);
            decimal Marry = 0;
            decimal.TryParse(Row["xMarryPrice"].ToString(), out Marry);
            decimal Attraction = 0;
            decimal.TryParse(Row["xAttractionPrice"].ToString(), out Attraction);
            decimal Housing = 0;
            decimal.TryParse(Row["xHousingPrice"].ToString(), out Housing);
            decimal Travel = 0;
            decimal.TryParse(Row["xTravelPrice"].ToString(), out Travel);
            decimal Food = 0;
            decimal.TryParse(Row["xFoodPrice"].ToString(), out Food);
            decimal Reward = 0;
            decimal.TryParse(Row["xRewardPrice"].ToString(), out Reward);
            decimal incTaxable = 0;
            decimal.TryParse(Row["xIncPriceTaxable"].ToString(), out incTaxable);
            decimal Inc = 0;
            decimal.TryParse(Row["xIncPrice"].ToString(), out Inc);
            decimal Festival = 0;
            decimal.TryParse(Row["xFestivalPrice"].ToString(), out Festival);
            decimal BaseYearsPrice = 0;
            decimal.TryParse(Row["xBaseYearsPrice"].ToString(), out BaseYearsPrice);
            decimal YearsPrice = 0;
            decimal.TryParse(Row["xYearsPrice"].ToString(), out YearsPrice);

            // All fifteen income components, taxable and non-taxable, form the total written to
            // xSumDutyIncPrice.
            decimal Sum = Duty + BW + Transfer + Children + Attraction + Housing + Travel + Food + Reward + Inc + incTaxable + Festival + Marry + YearsPrice + BaseYearsPrice;
            Row["xSumDutyIncPrice"] = Sum;
            // Cleared after the total is written and before insurance and tax are written.
            dutyAndIncPriceChanged = false;
            // Travel, child, years, non-taxable increment, festival and reward amounts are left
            // out of the insurable base.
            decimal SumDutyWithInsurance = Sum - Travel - Children - YearsPrice - Inc - Festival - Reward;
            Row["xDutyWithInsurance"] = SumDutyWithInsurance;
            bool HasUnemployment = false;
            bool.TryParse(Row["xHasUnemployment"].ToString(), out HasUnemployment);
            // The employee share is 7% and the employer share 20%, or 23% with unemployment cover.
            // Each is rounded with Math.Round's default to-even rule; e.g. a 10000000 base gives
            // 700000 and 2300000.
            decimal Insurance = Math.Round(SumDutyWithInsurance * 7M / 100);
            decimal SumDutyMaster = Math.Round(SumDutyWithInsurance * (20 + (HasUnemployment ? 3 : 0)) / 100);
            bool InsuranceAble = false;
            bool.TryParse(Row["xInsuranceAble"].ToString(), out InsuranceAble);
            // When the row is not insurable, both shares are written as 0, and no employee share
            // is then taken off the tax base below.
            Row["xInsurancePrice"] = InsuranceAble ? Insurance : 0;
            Row["xMasterInsurancePrice"] = InsuranceAble ? SumDutyMaster : 0;
            // The tax base subtracts the employee share (when the row is insurable), plus travel,
            // years and non-taxable increment amounts.
            var SumDutyWithTax = (double)(Sum - Travel - (InsuranceAble ? Insurance : 0)
                - YearsPrice - Inc);
            // Rounded to a whole amount before the bracket lookup; the bracket loop works in
            // double.
            SumDutyWithTax = Math.Round(SumDutyWithTax);
            double tax = 0;
            decimal rate;
            long from;
            // Only brackets with a positive rate that start below the base count, taken in
            // ascending start order. A missing or unparsable start or rate counts as 0.
            foreach (var taxrow in dsSalaryCredit1.spSalaryTax_Select
                .Where(x => (decimal.TryParse(x["xTaxRate"].ToString(), out rate) ? rate : 0) > 0)
                .Where(x => (long.TryParse(x["xFromPrice"].ToString(), out from) ? from : 0) < SumDutyWithTax)
                .OrderBy(x=>x.xFromPrice))
            {
                // A bracket wholly below the base adds its full width at its rate, and the bracket
                // containing the base adds only the part up to the base; e.g. base 12000000 with
                // 5000000–10000000 at 10% and 10000000–20000000 at 20% gives 500000 + 400000 =
                // 900000.
                if (taxrow.xToPrice < SumDutyWithTax)
                    tax += (taxrow.xToPrice - taxrow.xFromPrice) * taxrow.xTaxRate / 100d;
                else
                    tax += (SumDutyWithTax - taxrow.xFromPrice) * taxrow.xTaxRate / 100d;
            }

            // The already rounded base is stored as a decimal through a long cast.
            decimal xSumDutyWithTax = (decimal)((long)SumDutyWithTax);
            bool Taxable = false;
            bool.TryParse(Row["xTaxable"].ToString(), out Taxable);
            // Non-taxable rows get 0 tax, but the taxable base is still written.
            Row["xTaxPrice"] = Taxable ? tax : 0;
            Row["xDutyWithTax"] = xSumDutyWithTax;

        }

        /// <summary>
        /// Runs before a cell is stored, while e.Row still holds the old value. Each group parses
        /// the old and proposed values as decimals and raises its flag only when they differ, so
        /// entering the same number again, or 5 versus 5.0, triggers no recalculation. A column can
        /// belong to several groups; e.g. xSalaryDayPrice raises the duty, overtime and fine flags
        /// at once.
        /// </summary>
        private void spSalaryCreditDetails_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {

            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryBasePriceColumn)
            {
                decimal OldVal = 0;
                decimal.TryParse(e.Row[e.Column].ToString(), out OldVal);
                decimal NewVal = 0;
                decimal.TryParse(e.ProposedValue.ToString(), out NewVal);
                if (OldVal != NewVal) BasePriceHasChanged = true;
            }
            // The two totals raise the credit flag.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSumDutyIncPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSumDecrementColumn)
            {
                decimal OldVal = 0;
                decimal.TryParse(e.Row[e.Column].ToString(), out OldVal);
                decimal NewVal = 0;
                decimal.TryParse(e.ProposedValue.ToString(), out NewVal);
                if (OldVal != NewVal) CreditPriceChanged = true;
            }

            // Decrement columns raise the flag that re-sums xSumDecrement, including xTaxPrice and
            // xInsurancePrice written by CalcInsurance.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xHelpingPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLoanPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xTaxPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xOtherDecrementPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLateFineColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xInsurancePriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeaderPriceColumn)
            {
                decimal OldVal = 0;
                decimal.TryParse(e.Row[e.Column].ToString(), out OldVal);
                decimal NewVal = 0;
                decimal.TryParse(e.ProposedValue.ToString(), out NewVal);
                if (OldVal != NewVal) DecPriceChanged = true;
            }

            // Inputs of the duty price. xSalaryBasePrice raises this flag too, but only a column
            // listed in the ColumnChanged duty block acts on it.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryBasePriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xNightWorkingPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xShiftPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAbsentDaysColumn
                )
            {
                decimal OldVal = 0;
                decimal.TryParse(e.Row[e.Column].ToString(), out OldVal);
                decimal NewVal = 0;
                decimal.TryParse(e.ProposedValue.ToString(), out NewVal);
                if (OldVal != NewVal) DutyPriceChanged = true;
            }

            // Income components raise the flag that makes ColumnChanged call CalcInsurance.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xDutyPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xBadWeatherPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xTransferPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xChildPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xMarryPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xBaseYearsPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xYearsPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAttractionPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xHousingPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xTravelPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xFoodPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xRewardPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xIncPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xIncPriceTaxableColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xFestivalPriceColumn)
            {
                decimal OldVal = 0;
                decimal.TryParse(e.Row[e.Column].ToString(), out OldVal);
                decimal NewVal = 0;
                decimal.TryParse(e.ProposedValue.ToString(), out NewVal);
                if (OldVal != NewVal) dutyAndIncPriceChanged = true;
            }

            // Days, day price, xAddPrice and the three hour counts raise the flag for the
            // overtime, shift and night prices.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddHoureColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xShiftHourCountColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xNightingHourCountColumn)
            {
                decimal OldVal = 0;
                decimal.TryParse(e.Row[e.Column].ToString(), out OldVal);
                decimal NewVal = 0;
                decimal.TryParse(e.ProposedValue.ToString(), out NewVal);
                if (OldVal != NewVal) salaryDayPriceChanged = true;
            }
            // Day price and the two lateness values raise the late-fine flag.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xEntryDelayColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeavingSoonerColumn)
            {
                decimal OldVal = 0;
                decimal.TryParse(e.Row[e.Column].ToString(), out OldVal);
                decimal NewVal = 0;
                decimal.TryParse(e.ProposedValue.ToString(), out NewVal);
                if (OldVal != NewVal) finePricechanged = true;
            }


        }
        #endregion
        /// <summary>
        /// On load, enables the navigator's Previous action and shows the FreedomTax system setting
        /// in tbFreedomTax.
        /// </summary>
        private void frmUser_Load(object sender, EventArgs e)
        {
            Navigator.EnablePrevious = true;
            tbFreedomTax.Price = Lib.Registery.SystemRecord[Lib.Registery.SR.FreedomTax];



        }



    }
}
