/*
 * Data types for an installation made of named steps. InstallationStep holds each step's live
 * status, error text and whether it will run, while InstallationStatusData and StepStatusData hold
 * overall flags and per-step status as plain properties.
 */
using System.Windows.Forms;
using System.Security.Principal;
using System.Web.Script.Serialization;

namespace VPSManager
{
    public class InstallationStep
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public StepStatus Status { get; set; }
        public string ErrorMessage { get; set; }

        // Modo de selección del paso
        public StepSelectionMode SelectionMode { get; set; }
        public bool IsSelected { get; set; }

        public InstallationStep(string name, string description, StepSelectionMode selectionMode = StepSelectionMode.Mandatory)
        {
            Name = name;
            Description = description;
            Status = StepStatus.Pending;
            // ErrorMessage starts as an empty string rather than null.
            ErrorMessage = string.Empty;

            // Inicializar el modo de selección
            SelectionMode = selectionMode;
            // Only OptionalUnchecked starts deselected. For example, a step built with the default
            // Mandatory mode gets IsSelected true.
            IsSelected = selectionMode != StepSelectionMode.OptionalUnchecked;
        }
    }

    public class InstallationStatusData
    {
        public string LastInstallDate { get; set; }
        public bool InstallationComplete { get; set; }
        public bool HasErrors { get; set; }
        /// <summary>
        /// Steps is not initialized, so it stays null until a caller assigns a list.
        /// </summary>
        public System.Collections.Generic.List<StepStatusData> Steps { get; set; }
    }

    public class StepStatusData
    {
        public string Name { get; set; }
        public StepStatus Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    // Modo de selección para pasos opcionales
    public enum StepSelectionMode
    {
        Mandatory,        // Obligatorio, siempre se ejecuta
        OptionalChecked,  // Opcional, PRE-CHECKED por defecto (usuario puede desmarcar)
        OptionalUnchecked // Opcional, UN-CHECKED por defecto (usuario puede marcar)
    }

    public enum StepStatus
    {
        /// <summary>
        /// Pending is the first member, so a StepStatusData whose Status is never set also reads as
        /// Pending.
        /// </summary>
        Pending,
        InProgress,
        Completed,
        Failed,
        Skipped,
        AlreadyInstalled
    }
}
