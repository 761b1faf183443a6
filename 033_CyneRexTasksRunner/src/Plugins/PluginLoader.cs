/*
 * Copies a plugin file into a "Local" subfolder of the configured plugins directory and asks
 * before replacing a file with the same name. If a ProjectMakerZD process is running, it then asks
 * that process over a local named-pipe WCF channel to add the copied plugin. Every outcome is
 * shown to the user through one PluginLoaderForm and logged at Debug level. The method returns
 * false when the folder is unset, the user declines replacement, ProjectMaker rejects the plugin
 * or any exception occurs, and true otherwise.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Global;
using Global.WcfHelpers;
using CyneRex.InterfacesLibrary;
using CyneRex.InterfacesLibrary.ProjectMaker;
using CyneRex.TasksRunner.Properties;

namespace CyneRex.TasksRunner.Plugins
{
    /// <summary>
    /// Методы добавления плагинов.
    /// </summary>
    public class PluginLoader
    {
        private static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        public bool LoadPlugin(string pluginFilepath)
        {
            // A net.pipe address on localhost, so the channel can only reach a process on the same
            // machine.
            const string pluginLoadEndPointAdress = "net.pipe://localhost/PluginLoader/PluginLoader";


            // A single form instance is reused for every message; Message and IsReplaceQuestion
            // are set before each ShowDialog call.
            PluginLoaderForm loaderForm = new PluginLoaderForm();
            string pluginName = Path.GetFileNameWithoutExtension(pluginFilepath);

            try
            {
                // Получить директорию для сохранения плагинов из настроек
                string pluginsFolder = GlobalSettings.Settings.ReadSetting<string>("ProjectMaker", "ProjectEditor", "PluginsFolder", null);

                // Если пусто, то уведомить 
                if (string.IsNullOrEmpty(pluginsFolder))
                {
                    // With no configured folder nothing is created or copied, and the user is told
                    // before returning false.
                    loaderForm.Message = TasksRunnerStringResources.не_задана_директория_хранения_пла;
                    loaderForm.IsReplaceQuestion = false;
                    loaderForm.ShowDialog();
                    _log.Debug("TaskRunner Error: Folders for plugin doesn't specified");
                    return false;
                }

                // Путь до локальных плагинов
                string localPlugins = Path.Combine(pluginsFolder, "Local");

                // Создание директории при необходимости
                if (!Directory.Exists(localPlugins))
                    Directory.CreateDirectory(localPlugins);

                // Путь до файла плагина
                string localPluginPath = Path.Combine(localPlugins, Path.GetFileName(pluginFilepath));

                // Если существует плагин с таким именем
                if (!string.Equals(localPluginPath, pluginFilepath, StringComparison.OrdinalIgnoreCase) && File.Exists(localPluginPath))
                {
                    // This is reached only when the source lies outside the Local folder. The
                    // case-insensitive comparison keeps a plugin that is already loaded from its
                    // Local copy from being deleted; for example, C:\P\Local\a.dll and
                    // c:\p\local\A.DLL compare as the same path.
                    loaderForm.Message = string.Format(TasksRunnerStringResources.плагин_с_именем_0_уже_существует, Path.GetFileName(pluginFilepath));
                    loaderForm.IsReplaceQuestion = true;
                    // Any answer other than Yes, including closing the dialog, cancels the load.
                    // On Yes, the old file is deleted first because File.Copy is called without
                    // overwrite and would throw if the target existed.
                    if (loaderForm.ShowDialog() != DialogResult.Yes)
                    {
                        _log.Debug("TaskRunner Error: Plugin with the same name already exists");
                        return false;
                    }
                    File.Delete(localPluginPath);
                }

                // Скопировать его туда
                if (!string.Equals(pluginFilepath, localPluginPath, StringComparison.OrdinalIgnoreCase))
                    File.Copy(pluginFilepath, localPluginPath);

                // Если ZennoPoster без PM, то плагин не добавится, показываем сообщение
                if (Process.GetProcessesByName("ProjectMakerZD").FirstOrDefault() == null)
                {
                    // When ProjectMakerZD is not running, the plugin is only copied and reported
                    // as added; nothing is sent.
                    loaderForm.Message = string.Format(TasksRunnerStringResources.плагин_0_успешно_добавлен, pluginName);
                    loaderForm.IsReplaceQuestion = false;
                    loaderForm.ShowDialog();
                    _log.Debug(TasksRunnerStringResources.taskrunner_info_задание_выполнено);
                    return true;
                }

                // Средствами протокола отправить команду ProjectMaker перечитать список плагинов.

                WcfKeeper<IPluginLoader> wcfKeeper = null;
                try
                {
                    // Three connection tries are made, with 20-minute close, receive and send
                    // timeouts.
                    ChannelInfo pmChannelInfo = new ChannelInfo
                    {
                        EndPointAdress = pluginLoadEndPointAdress,
                        ConnectTriesCount = 3,
                        CloseTimeout = TimeSpan.FromMinutes(20),
                        ReceiveTimeout = TimeSpan.FromMinutes(20),
                        SendTimeout = TimeSpan.FromMinutes(20)
                    };

                    // If the channel cannot be created, control skips to the generic success
                    // message below, because the file is already in the Local folder.
                    if (WcfHelper.CreateChannel(out wcfKeeper, pmChannelInfo))
                    {
                        // The copied path in the Local folder is passed here, not the original
                        // source path.
                        if (wcfKeeper.Service.AddPlugin(localPluginPath))
                        {
                            loaderForm.Message = String.Format(TasksRunnerStringResources.плагин_0_успешно_добавлен_в_pm, pluginName);
                            loaderForm.IsReplaceQuestion = false;
                            loaderForm.ShowDialog();
                            _log.Debug(TasksRunnerStringResources.taskrunner_info_задание_выполнено);
                            return true;
                        }
                        else
                        {
                            loaderForm.Message = String.Format(TasksRunnerStringResources.ошибка_добавления_плагина_0_в_pm, pluginName);
                            loaderForm.IsReplaceQuestion = false;
                            loaderForm.ShowDialog();
                            _log.Debug(TasksRunnerStringResources.taskrunner_error_ошибка_выполнени);
                            return false;
                        }
                    }
                }
                finally
                {
                    // This runs on every exit from the inner try, including the returns above. The
                    // null-conditional call covers the case where channel creation left the keeper
                    // null.
                    wcfKeeper?.Close();
                }

                loaderForm.Message = string.Format(TasksRunnerStringResources.плагин_0_успешно_добавлен, pluginName);
                loaderForm.IsReplaceQuestion = false;
                loaderForm.ShowDialog();
                _log.Debug(TasksRunnerStringResources.taskrunner_info_задание_выполнено);
                return true;
            }
            catch (Exception ex)
            {
                // This catches failures from the settings read, directory creation, deletion,
                // copy, process lookup and WCF call alike. The user sees one generic error while
                // the exception itself goes to the log.
                loaderForm.Message = String.Format(TasksRunnerStringResources.ошибка_добавления_плагина_0, pluginName);
                loaderForm.IsReplaceQuestion = false;
                loaderForm.ShowDialog();
                _log.Debug(ex, "TaskRunner Error: Plugin adding error");
                return false;
            }
        }
    }
}
