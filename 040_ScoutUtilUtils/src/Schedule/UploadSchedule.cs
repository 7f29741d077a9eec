namespace ScoutUtil.Utils.Schedule
{
    /// <summary>The call-home upload schedule: frequency, day of week (Sunday = 0) and time of day.</summary>
    public class UploadSchedule
    {
        public ScheduleFrequency frequency;
        public int day;
        public int hour;
        public int minute;
    }
}
