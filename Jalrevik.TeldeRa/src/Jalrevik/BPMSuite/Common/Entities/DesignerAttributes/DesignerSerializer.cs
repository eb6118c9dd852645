using System;
using System.Xml.Serialization;

namespace JALREVIK.BPMSuite.Common.Entities.DesignerAttributes
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public class DispatcherFreeDefinitionRobotScriptScript
    {
        private object languageField;
        private object evalCodeField;

        public object Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        public object EvalCode
        {
            get
            {
                return this.evalCodeField;
            }
            set
            {
                this.evalCodeField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class Simulation
    {

        private SimulationGeneral generalField;

        private SimulationCost costField;

        private SimulationResourcesAssigned resourcesAssignedField;

        public SimulationGeneral General
        {
            get
            {
                return this.generalField;
            }
            set
            {
                this.generalField = value;
            }
        }

        public SimulationCost Cost
        {
            get
            {
                return this.costField;
            }
            set
            {
                this.costField = value;
            }
        }

        public SimulationResourcesAssigned ResourcesAssigned
        {
            get
            {
                return this.resourcesAssignedField;
            }
            set
            {
                this.resourcesAssignedField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationGeneral
    {

        private long priorityField;

        private long getTokensMethodField;

        private Distributions distributionsField;

        private long unitTimeField;

        private long errorLevelField;

        private SimulationGeneralExecution executionField;

        public SimulationGeneral()
        {
            this.priorityField = ((long)(1));
        }

        public long Priority
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }

        public long GetTokensMethod
        {
            get
            {
                return this.getTokensMethodField;
            }
            set
            {
                this.getTokensMethodField = value;
            }
        }

        public Distributions Distributions
        {
            get
            {
                return this.distributionsField;
            }
            set
            {
                this.distributionsField = value;
            }
        }

        public long UnitTime
        {
            get
            {
                return this.unitTimeField;
            }
            set
            {
                this.unitTimeField = value;
            }
        }

        public long ErrorLevel
        {
            get
            {
                return this.errorLevelField;
            }
            set
            {
                this.errorLevelField = value;
            }
        }

        public SimulationGeneralExecution Execution
        {
            get
            {
                return this.executionField;
            }
            set
            {
                this.executionField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class Distributions
    {

        private long typeField;

        private DistributionsFixed fixedField;

        private DistributionsNormal normalField;

        private DistributionsUniform uniformField;

        private DistributionsExponential exponentialField;

        public long Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public DistributionsFixed Fixed
        {
            get
            {
                return this.fixedField;
            }
            set
            {
                this.fixedField = value;
            }
        }

        public DistributionsNormal Normal
        {
            get
            {
                return this.normalField;
            }
            set
            {
                this.normalField = value;
            }
        }

        public DistributionsUniform Uniform
        {
            get
            {
                return this.uniformField;
            }
            set
            {
                this.uniformField = value;
            }
        }

        public DistributionsExponential Exponential
        {
            get
            {
                return this.exponentialField;
            }
            set
            {
                this.exponentialField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class DistributionsFixed
    {

        private float meanValueField;

        public DistributionsFixed()
        {
            this.meanValueField = ((float)(0));
        }

        public float MeanValue
        {
            get
            {
                return this.meanValueField;
            }
            set
            {
                this.meanValueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class DistributionsNormal
    {

        private float meanValueField;

        private float standardDeviationValueField;

        public DistributionsNormal()
        {
            this.meanValueField = ((float)(0));
            this.standardDeviationValueField = ((float)(0));
        }

        public float MeanValue
        {
            get
            {
                return this.meanValueField;
            }
            set
            {
                this.meanValueField = value;
            }
        }

        public float StandardDeviationValue
        {
            get
            {
                return this.standardDeviationValueField;
            }
            set
            {
                this.standardDeviationValueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class DistributionsUniform
    {

        private float minValueField;

        private float maxValueField;

        public DistributionsUniform()
        {
            this.minValueField = ((float)(0));
            this.maxValueField = ((float)(0));
        }

        public float MinValue
        {
            get
            {
                return this.minValueField;
            }
            set
            {
                this.minValueField = value;
            }
        }

        public float MaxValue
        {
            get
            {
                return this.maxValueField;
            }
            set
            {
                this.maxValueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class DistributionsExponential
    {

        private float meanValueField;

        public DistributionsExponential()
        {
            this.meanValueField = ((float)(0));
        }

        public float MeanValue
        {
            get
            {
                return this.meanValueField;
            }
            set
            {
                this.meanValueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationGeneralExecution
    {

        private Schedule scheduleField;

        public Schedule Schedule
        {
            get
            {
                return this.scheduleField;
            }
            set
            {
                this.scheduleField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class Schedule
    {

        private long typeField;

        private ScheduleDaily dailyField;

        private ScheduleWeekly weeklyField;

        private ScheduleMonthly monthlyField;

        private ScheduleYearly yearlyField;

        private ScheduleFixedDates fixedDatesField;

        public long Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public ScheduleDaily Daily
        {
            get
            {
                return this.dailyField;
            }
            set
            {
                this.dailyField = value;
            }
        }

        public ScheduleWeekly Weekly
        {
            get
            {
                return this.weeklyField;
            }
            set
            {
                this.weeklyField = value;
            }
        }

        public ScheduleMonthly Monthly
        {
            get
            {
                return this.monthlyField;
            }
            set
            {
                this.monthlyField = value;
            }
        }

        public ScheduleYearly Yearly
        {
            get
            {
                return this.yearlyField;
            }
            set
            {
                this.yearlyField = value;
            }
        }

        public ScheduleFixedDates FixedDates
        {
            get
            {
                return this.fixedDatesField;
            }
            set
            {
                this.fixedDatesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleDaily
    {

        private long everyField;

        private long fromField;

        private long toField;

        public long Every
        {
            get
            {
                return this.everyField;
            }
            set
            {
                this.everyField = value;
            }
        }

        public long From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        public long To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleWeekly
    {

        private long everyField;

        private ScheduleWeeklyDays daysField;

        public long Every
        {
            get
            {
                return this.everyField;
            }
            set
            {
                this.everyField = value;
            }
        }

        public ScheduleWeeklyDays Days
        {
            get
            {
                return this.daysField;
            }
            set
            {
                this.daysField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleWeeklyDays
    {

        private ScheduleWeeklyDaysDay[] dayField;

        [System.Xml.Serialization.XmlElementAttribute("Day")]
        public ScheduleWeeklyDaysDay[] Day
        {
            get
            {
                return this.dayField;
            }
            set
            {
                this.dayField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleWeeklyDaysDay
    {

        private long weekPositionField;

        private long fromField;

        private long toField;

        public long WeekPosition
        {
            get
            {
                return this.weekPositionField;
            }
            set
            {
                this.weekPositionField = value;
            }
        }

        public long From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        public long To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleMonthly
    {

        private long everyField;

        private long typeField;

        private ScheduleMonthlyFixed fixedField;

        private ScheduleMonthlyVariable variableField;

        public long Every
        {
            get
            {
                return this.everyField;
            }
            set
            {
                this.everyField = value;
            }
        }

        public long Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public ScheduleMonthlyFixed Fixed
        {
            get
            {
                return this.fixedField;
            }
            set
            {
                this.fixedField = value;
            }
        }

        public ScheduleMonthlyVariable Variable
        {
            get
            {
                return this.variableField;
            }
            set
            {
                this.variableField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleMonthlyFixed
    {

        private long dayOrderField;

        private long dayWeekField;

        private long fromField;

        private long toField;

        public long DayOrder
        {
            get
            {
                return this.dayOrderField;
            }
            set
            {
                this.dayOrderField = value;
            }
        }

        public long DayWeek
        {
            get
            {
                return this.dayWeekField;
            }
            set
            {
                this.dayWeekField = value;
            }
        }

        public long From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        public long To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleMonthlyVariable
    {

        private ScheduleMonthlyVariableDays daysField;

        public ScheduleMonthlyVariableDays Days
        {
            get
            {
                return this.daysField;
            }
            set
            {
                this.daysField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleMonthlyVariableDays
    {

        private ScheduleMonthlyVariableDaysDay[] dayField;

        [System.Xml.Serialization.XmlElementAttribute("Day")]
        public ScheduleMonthlyVariableDaysDay[] Day
        {
            get
            {
                return this.dayField;
            }
            set
            {
                this.dayField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleMonthlyVariableDaysDay
    {

        private long dayNumberField;

        private long fromField;

        private long toField;

        public long DayNumber
        {
            get
            {
                return this.dayNumberField;
            }
            set
            {
                this.dayNumberField = value;
            }
        }

        public long From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        public long To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleYearly
    {

        private long everyField;

        private ScheduleYearlyDays daysField;

        public long Every
        {
            get
            {
                return this.everyField;
            }
            set
            {
                this.everyField = value;
            }
        }

        public ScheduleYearlyDays Days
        {
            get
            {
                return this.daysField;
            }
            set
            {
                this.daysField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleYearlyDays
    {

        private ScheduleYearlyDaysDay[] dayField;

        [System.Xml.Serialization.XmlElementAttribute("Day")]
        public ScheduleYearlyDaysDay[] Day
        {
            get
            {
                return this.dayField;
            }
            set
            {
                this.dayField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleYearlyDaysDay
    {
        private object dayNumberField;

        private object monthNumberField;

        private long fromField;

        private long toField;

        public object DayNumber
        {
            get
            {
                return this.dayNumberField;
            }
            set
            {
                this.dayNumberField = value;
            }
        }

        public object MonthNumber
        {
            get
            {
                return this.monthNumberField;
            }
            set
            {
                this.monthNumberField = value;
            }
        }

        public long From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        public long To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleFixedDates
    {

        private ScheduleFixedDatesFixedDate[] fixedDateField;

        [System.Xml.Serialization.XmlElementAttribute("FixedDate")]
        public ScheduleFixedDatesFixedDate[] FixedDate
        {
            get
            {
                return this.fixedDateField;
            }
            set
            {
                this.fixedDateField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ScheduleFixedDatesFixedDate
    {

        private object dayField;

        private long fromField;

        private long toField;

        public object Day
        {
            get
            {
                return this.dayField;
            }
            set
            {
                this.dayField = value;
            }
        }

        public long From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        public long To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCost
    {

        private SimulationCostStartUp startUpField;

        private SimulationCostProcessing processingField;

        private SimulationCostOthers othersField;

        private SimulationCostMaterials materialsField;

        public SimulationCostStartUp StartUp
        {
            get
            {
                return this.startUpField;
            }
            set
            {
                this.startUpField = value;
            }
        }

        public SimulationCostProcessing Processing
        {
            get
            {
                return this.processingField;
            }
            set
            {
                this.processingField = value;
            }
        }

        public SimulationCostOthers Others
        {
            get
            {
                return this.othersField;
            }
            set
            {
                this.othersField = value;
            }
        }

        public SimulationCostMaterials Materials
        {
            get
            {
                return this.materialsField;
            }
            set
            {
                this.materialsField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostStartUp
    {

        private SimulationCostStartUpDuration durationField;

        private SimulationCostStartUpAmount amountField;

        public SimulationCostStartUpDuration Duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }

        public SimulationCostStartUpAmount Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostStartUpDuration
    {

        private long unitTimeField;

        private float valueField;

        public SimulationCostStartUpDuration()
        {
            this.valueField = ((float)(0));
        }

        public long UnitTime
        {
            get
            {
                return this.unitTimeField;
            }
            set
            {
                this.unitTimeField = value;
            }
        }

        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostStartUpAmount
    {

        private float valueField;

        public SimulationCostStartUpAmount()
        {
            this.valueField = ((float)(0));
        }

        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostProcessing
    {

        private SimulationCostProcessingDuration durationField;

        private SimulationCostProcessingAmount amountField;

        public SimulationCostProcessingDuration Duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }

        public SimulationCostProcessingAmount Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostProcessingDuration
    {

        private Distributions distributionsField;

        private long unitTimeField;

        public Distributions Distributions
        {
            get
            {
                return this.distributionsField;
            }
            set
            {
                this.distributionsField = value;
            }
        }

        public long UnitTime
        {
            get
            {
                return this.unitTimeField;
            }
            set
            {
                this.unitTimeField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostProcessingAmount
    {

        private float valueField;

        public SimulationCostProcessingAmount()
        {
            this.valueField = ((float)(0));
        }

        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostOthers
    {

        private SimulationCostOthersDuration durationField;

        private SimulationCostOthersAmount amountField;

        public SimulationCostOthersDuration Duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }

        public SimulationCostOthersAmount Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostOthersDuration
    {

        private long unitTimeField;

        private float valueField;

        public SimulationCostOthersDuration()
        {
            this.valueField = ((float)(0));
        }

        public long UnitTime
        {
            get
            {
                return this.unitTimeField;
            }
            set
            {
                this.unitTimeField = value;
            }
        }

        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostOthersAmount
    {

        private float valueField;

        public SimulationCostOthersAmount()
        {
            this.valueField = ((float)(0));
        }

        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostMaterials
    {

        private SimulationCostMaterialsAmount amountField;

        public SimulationCostMaterialsAmount Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationCostMaterialsAmount
    {

        private float valueField;

        public SimulationCostMaterialsAmount()
        {
            this.valueField = ((float)(0));
        }

        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class SimulationResourcesAssigned
    {

        private ResourceAssigned[] resourceAssignedField;

        [System.Xml.Serialization.XmlElementAttribute("ResourceAssigned")]
        public ResourceAssigned[] ResourceAssigned
        {
            get
            {
                return this.resourceAssignedField;
            }
            set
            {
                this.resourceAssignedField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    public partial class ResourceAssigned
    {

        private object resourceIdField;

        private long structureIdField;

        private string structureKeyField;

        private float quantityField;

        private float participationField;

        public ResourceAssigned()
        {
            this.quantityField = ((float)(0));
            this.participationField = ((float)(0));
        }

        public object ResourceId
        {
            get
            {
                return this.resourceIdField;
            }
            set
            {
                this.resourceIdField = value;
            }
        }

        public long StructureId
        {
            get
            {
                return this.structureIdField;
            }
            set
            {
                this.structureIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "normalizedString")]
        public string StructureKey
        {
            get
            {
                return this.structureKeyField;
            }
            set
            {
                this.structureKeyField = value;
            }
        }

        public float Quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        public float Participation
        {
            get
            {
                return this.participationField;
            }
            set
            {
                this.participationField = value;
            }
        }
    }
}
