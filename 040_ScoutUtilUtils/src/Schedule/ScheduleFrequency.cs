/*
 * Frequency values held by UploadSchedule.frequency for the call-home upload.
 */
namespace ScoutUtil.Utils.Schedule
{
    public enum ScheduleFrequency
    {
        Off,
        Daily,
        Weekly
    }
}
