/*
 * Two xUnit facts cover this behaviour. One checks the state of a freshly built step, and the
 * other checks that a status summary survives a JSON round trip through JavaScriptSerializer.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using VPSManager;
using Xunit;

public class InstallationTests
{
    [Fact]
    public void NewStepStartsPendingAndSelectedUnlessOptionalUnchecked()
    {
        var step = new InstallationStep("Nginx", "Web server");
        Assert.Equal(StepStatus.Pending, step.Status);
        Assert.Equal(string.Empty, step.ErrorMessage);
        Assert.True(step.IsSelected);
        // Among the modes built here, only OptionalUnchecked starts unselected. The default-mode
        // step above starts selected.
        Assert.False(new InstallationStep("Redis", "Cache", StepSelectionMode.OptionalUnchecked).IsSelected);
    }

    [Fact]
    public void SummaryRoundTripsThroughJson()
    {
        var serializer = new JavaScriptSerializer();
        var json = serializer.Serialize(new InstallationStatusData
        {
            LastInstallDate = "2026-12-13 10:00",
            InstallationComplete = true,
            HasErrors = true,
            Steps = new List<StepStatusData>
            {
                new StepStatusData { Name = "Nginx", Status = StepStatus.Completed, ErrorMessage = "" },
                new StepStatusData { Name = "MySQL", Status = StepStatus.Failed, ErrorMessage = "port in use" }
            }
        });
        var read = serializer.Deserialize<InstallationStatusData>(json);
        // Re-serializing the read object and comparing whole strings checks every field, not only
        // the two asserted below. This needs the serializer to write properties in the same order
        // both times.
        Assert.Equal(json, serializer.Serialize(read));
        Assert.Equal(StepStatus.Failed, read.Steps[1].Status);
        Assert.Equal("port in use", read.Steps[1].ErrorMessage);
    }
}
