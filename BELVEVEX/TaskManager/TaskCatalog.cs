/*
 * Turns a task name into the task class to create, searching every assembly loaded in the current
 * AppDomain by reflection. A listed name gives a full class name that is looked up with
 * Assembly.GetType, and any other name is compared with the simple names of each assembly's types.
 * The first concrete AbstractTask subclass found is returned, in the order GetAssemblies lists the
 * assemblies, or null when none is found.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BELVEVEX.TaskManager
{
    /// <summary>
    /// Task names and the classes they create. A name not listed is taken as the simple name of
    /// the task class (e.g. "ApplyProfile2RadioTask").
    /// </summary>
    public static class TaskCatalog
    {
        /// <summary>
        /// Keys compare ordinally, so case counts: "Read_Task" is not listed and goes to the
        /// simple-name search. Two names, "migration_phone_task" and
        /// "up_downgrade_lite_phone_task", create the same class.
        /// </summary>
        private static readonly Dictionary<string, string> _classes = new Dictionary<string, string>(StringComparer.Ordinal)
        {
            { "read_task", "Tetra.RadioOperation.ReadRadioTask" },
            { "read_labmode_task", "Tetra.RadioOperation.ReadRadioInLabTask" },
            { "write_task", "Tetra.RadioOperation.WriteRadioTask" },
            { "write_EntrieCP_task", "Tetra.RadioOperation.WriteEntireCPTask" },
            { "authenticate_radio_task", "Tetra.RadioOperation.AuthenticateRadioTask" },
            { "set_radio_password_task", "Tetra.RadioOperation.SetRadioPasswordTsk" },
            { "change_model_task", "Tetra.RadioOperation.ChangeModelTask" },
            { "migration_phone_task", "Tetra.RadioOperation.MigrationPhoneTask" },
            { "up_downgrade_lite_phone_task", "Tetra.RadioOperation.MigrationPhoneTask" },
            { "restore_radio_task", "Tetra.RadioOperation.RestoreRadioTask" },
            { "write_software_task", "Tetra.RadioOperation.WriteSoftwareTask" },
            { "write_flash_packs_task", "Tetra.RadioOperation.WriteLanguageTask" },
            { "flash_report_task", "Tetra.RadioOperation.FlashReportTask" },
            { "clean_damaged_flag_task", "Tetra.RadioOperation.CleanDamagedFlagTask" },
            { "EnableRadioSellingFeature", "Tetra.RadioOperation.EnableRadioSellingFeatureTask" },
            { "TestFdtTask", "Tetra.RadioOperation.ExperimentTasks.TestFdtTask" },
            { "stress_test_task_read_cp", "Tetra.RadioOperation.StressTestTasks.StressTestReadTask" },
            { "stress_test_task_write_cp", "Tetra.RadioOperation.StressTestTasks.StressTestWriteTask" },
            { "stress_test_task_read_write_cp", "Tetra.RadioOperation.StressTestTasks.StressTestReadWriteTask" },
            { "stress_test_task_switch_mode", "Tetra.RadioOperation.StressTestTasks.StressTestSwitchModeTask" },
            { "turn_off_radio_task", "Tetra.RadioOperation.TurnOffRadioTask" },
            { "erase_task", "Tetra.RadioOperation.EraseRadioTask" },
            { "write_flash_task", "Tetra.RadioOperation.WriteFlashImageTask" },
        };

        /// <summary>The task class of the name, or null when none is known.</summary>
        public static Type GetTaskType(string taskId)
        {
            string className;
            lock (_classes)
            {
                if (!_classes.TryGetValue(taskId, out className))
                {
                    className = null;
                }
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // A listed name never falls back to the simple-name search, so if no assembly
                // defines its class the result is null. GetType with false returns null, not an
                // exception, for an assembly that lacks the class.
                Type found = className != null ? assembly.GetType(className, false) : FindBySimpleName(assembly, taskId);
                // A type that is not an AbstractTask, or is abstract, is passed over, and the
                // search goes on in the next assembly.
                if (found != null && typeof(AbstractTask).IsAssignableFrom(found) && !found.IsAbstract)
                {
                    return found;
                }
            }
            return null;
        }

        private static Type FindBySimpleName(Assembly assembly, string name)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // When some types fail to load, this array holds null in their places; the other
                // types are still searched.
                types = ex.Types;
            }
            foreach (Type type in types)
            {
                // Only the first type of that name in the assembly is returned, whatever namespace
                // it is in.
                if (type != null && type.Name == name)
                {
                    return type;
                }
            }
            return null;
        }
    }
}
