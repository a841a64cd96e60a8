/*
 * Builds three installation steps, one per selection mode, and gives them mixed outcomes. It
 * condenses them into a status summary, prints that as JSON with JavaScriptSerializer, then reads
 * the JSON back and prints each step.
 */
using System;
using System.Linq;
using System.Web.Script.Serialization;
using VPSManager;

class Example
{
    static void Main()
    {
        var steps = new[]
        {
            new InstallationStep("Nginx", "Web server"),
            new InstallationStep("MySQL", "Database", StepSelectionMode.OptionalChecked),
            new InstallationStep("Redis", "Cache", StepSelectionMode.OptionalUnchecked)
        };
        steps[0].Status = StepStatus.Completed;
        steps[1].Status = StepStatus.Failed;
        steps[1].ErrorMessage = "port 3306 in use";
        steps[2].Status = StepStatus.Skipped;

        // HasErrors is derived rather than set: only MySQL is Failed, so Any yields true. Each
        // step is copied without its description.
        var summary = new InstallationStatusData
        {
            LastInstallDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
            InstallationComplete = true,
            HasErrors = steps.Any(s => s.Status == StepStatus.Failed),
            Steps = steps.Select(s => new StepStatusData { Name = s.Name, Status = s.Status, ErrorMessage = s.ErrorMessage }).ToList()
        };
        var serializer = new JavaScriptSerializer();
        string json = serializer.Serialize(summary);
        Console.WriteLine(json);

        // Reading back the printed JSON shows that status and error text survive the round trip.
        // For example, it prints "MySQL: Failed port 3306 in use".
        foreach (var step in serializer.Deserialize<InstallationStatusData>(json).Steps)
            Console.WriteLine($"{step.Name}: {step.Status} {step.ErrorMessage}");
    }
}
