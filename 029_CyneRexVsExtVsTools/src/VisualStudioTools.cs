/*
 * Finds installed Visual Studio instances through the Setup Configuration COM API and builds
 * solutions by running devenv.exe. It also works out a project's output file path by parsing the
 * .sln and project file with MSBuild's construction classes. Running IDEs are found by scanning
 * the COM Running Object Table; each is asked through its service provider for an extension
 * service that reports a SignalR port. CreateProjectAsync copies a zip project template into the
 * user template folder, starts a hidden IDE and drives it through DTE automation. Extension
 * detection reads master.pkgdef to find the extension folders, then reads the manifest.json next
 * to each matching pkgdef. COM registration of the data model library is checked through registry
 * keys and done with regasm; the only shared state is the logger.
 */
namespace CyneRex.VsExt.VsTools;

using EnvDTE;
using EnvDTE80;
using Microsoft.Build.Construction;
using Microsoft.VisualStudio.Setup.Configuration;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using NLog;
using Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using CyneRex.VsExt.AssemblyTools;
using CyneRex.VsExt.ComDataModel.Interfaces;
using CyneRex.VsExt.DataModel;
using DTEProcess = System.Diagnostics.Process;
using IMoniker = System.Runtime.InteropServices.ComTypes.IMoniker;
using Task = System.Threading.Tasks.Task;

public static class VisualStudioTools
{
    /// <summary>
    /// HRESULT returned when a COM class is not registered; GetInstalledVisualStudios turns it into
    /// VisualStudioNotInstalledException so callers can tell "no Setup API" apart from other COM
    /// failures.
    /// </summary>
    const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
    /// <summary>
    /// Every method here logs to this one named logger; the name is used as it stands, so NLog
    /// configuration must match it exactly.
    /// </summary>
    private static readonly Logger _vsIntegrationLog = LogManager.GetLogger("VsIntergrationLogger");

    public static List<string> ListProjects(
         string pathToSolution)
    {
        // Project names come back in the order the .sln lists them; any parse error from
        // SolutionFile.Parse reaches the caller unchanged.
        return SolutionFile.Parse(pathToSolution).ProjectsInOrder.Select(p => p.ProjectName).ToList();
    }

    public static List<string> ListConfigurations(
        string pathToSolution)
    {
        // FullName has the form "Configuration|Platform", for example "Release|Any CPU", which is
        // the form GetOutputFilename and BuildSolution expect for solutionConfiguration.
        return SolutionFile.Parse(pathToSolution)
            .SolutionConfigurations.Select(c => c.FullName).ToList();
    }

    public static Task<string> BuildSolutionAsync(
        string pathToSolution,
        string solutionConfiguration,
        string projectName)
    {
        // Runs the blocking BuildSolution on a thread-pool thread; its exceptions surface when the
        // returned task is awaited.
        return Task.Factory.StartNew(() => BuildSolution(pathToSolution, solutionConfiguration, projectName));
    }

    /// <summary>
    /// Works out the built file path without building. It maps the solution configuration to the
    /// project's own configuration, then reads TargetFramework, AssemblyName, OutputPath and
    /// OutputType from the project file and combines them. Each missing piece raises
    /// VisualStudioToolsException.
    /// </summary>
    public static string GetOutputFilename(string pathToSolution, string solutionConfiguration, string projectName)
    {
        SolutionFile solution = SolutionFile.Parse(pathToSolution);

        SolutionConfigurationInSolution? solutionConfig = solution.SolutionConfigurations
            .Where(c => c.FullName == solutionConfiguration).FirstOrDefault();

        if (solutionConfig == null)
        {
            throw new VisualStudioToolsException(string.Format(CyneRex_VsExt_VsToolsStringResources.конфигурация_solutionconfiguratio,
                solutionConfiguration, pathToSolution));
        }

        ProjectInSolution? project = solution.ProjectsInOrder
            .Where(p => p.ProjectName == projectName).FirstOrDefault();

        if (project == null)
        {
            throw new VisualStudioToolsException(string.Format(CyneRex_VsExt_VsToolsStringResources.проект_projectname_не_найден_в_ре,
                projectName, pathToSolution));
        }

        // ProjectConfigurations is keyed by the solution configuration's full name; when there is
        // no mapping, FirstOrDefault yields a default pair whose Value is null, and the check
        // below catches that case.
        KeyValuePair<string, ProjectConfigurationInSolution> ProjectConfigurationForSolution = project
            .ProjectConfigurations
            .Where(c => c.Key == solutionConfig.FullName).FirstOrDefault();

        // The project configuration name, for example "Release|AnyCPU", is later matched as a
        // substring of PropertyGroup conditions; it is null when the mapping is missing, so the
        // error message shows it blank.
        string? projConfigName = ProjectConfigurationForSolution.Value?.FullName;

        if (ProjectConfigurationForSolution.Value == null)
        {
            throw new VisualStudioToolsException(string.Format(CyneRex_VsExt_VsToolsStringResources.конфигурация_projconfigname_не_на,
                projConfigName,
                projectName, pathToSolution));
        }

        ProjectRootElement projRoot = ProjectRootElement.Open(project.AbsolutePath);

        // No configuration name is passed, so only property groups without a Condition are
        // searched; when the property is absent the value is an empty string, which Path.Combine
        // skips.
        string targetFramework = ReadProperty(projRoot, "TargetFramework") ?.Value ?? "";

        // Also read only from unconditioned property groups, so an AssemblyName set only under a
        // configuration Condition is not found and causes the exception below.
        ProjectPropertyElement? assemblyName = ReadProperty(projRoot, "AssemblyName");

        if (assemblyName == null)
        {
            throw new VisualStudioToolsException(string.Format(CyneRex_VsExt_VsToolsStringResources.не_удалось_определить_assemblynam,
                projectName, pathToSolution));
        }

        // если отсутствует элемент OutputPath, то его значением считается OutputPath|TargetFramerork 
        // https://learn.microsoft.com/en-us/dotnet/core/tutorials/library-with-visual-studio?pivots=dotnet-7-0
        // OutputPath=bin\Release\
        // <OutputPath Condition="'$(Configuration)|$(Platform)' == 'Release|AnyCPU'">bin\Release\net7.0\</OutputPath>

        ProjectPropertyElement? outputPathProperty = ReadProperty(projRoot, "OutputPath", projConfigName);

        string outputPath;

        // With no OutputPath, a set TargetFramework is taken as the sign of an SDK-style project
        // whose default output folder is bin\<Configuration>.
        if (outputPathProperty == null)
        {
            if (!string.IsNullOrWhiteSpace(targetFramework))
            {
                // Keeps only the configuration part: "Release|AnyCPU" becomes "Release", giving
                // outputPath "bin\Release".
                string projConfigNameStrip = projConfigName.Split('|').FirstOrDefault();
                outputPath = "bin\\" + projConfigNameStrip;
            }            
            else
            { 
                throw new VisualStudioToolsException(string.Format(CyneRex_VsExt_VsToolsStringResources.не_удалось_определить_outputpath_,
                    projectName, pathToSolution));
            }
        }
        else
        { 
            // An explicit OutputPath is used as written, relative to the project directory;
            // TargetFramework is still appended to it below.
            outputPath = outputPathProperty.Value;
        }

        // Only the exact value "Library", or no OutputType at all, keeps the .dll extension; any
        // other value such as Exe or WinExe gives .exe.
        string outputType = ReadProperty(projRoot, "OutputType", projConfigName)?.Value ?? "Library";
        
        // Example: project C:\s\P\P.csproj, outputPath bin\Release, targetFramework net7.0 and
        // AssemblyName P combine to C:\s\P\bin\Release\net7.0\P.dll.
        string filepath = Path.Combine(Path.GetDirectoryName(project.AbsolutePath), outputPath, targetFramework, assemblyName.Value + ".dll");

        if (outputType != "Library")
        {
            filepath = Path.ChangeExtension(filepath, ".exe");
        }

        return filepath;
    }

    /// <summary>
    /// Builds with the newest matching Visual Studio and returns the computed output path; it does
    /// not check that the file exists. A nonzero devenv exit code raises
    /// VisualStudioToolsException.
    /// </summary>
    public static string BuildSolution(string pathToSolution, string solutionConfiguration, string projectName)
    {
        var vs = GetInstalledVisualStudio();

        if (vs == null)
        {
            throw new VisualStudioToolsException(CyneRex_VsExt_VsToolsStringResources.не_удалось_найти_visual_studio);
        }

        int buildResult = DevEnvBuild(vs, pathToSolution, solutionConfiguration, projectName);

        if (buildResult != 0) 
        { 
            throw new VisualStudioToolsException(string.Format(CyneRex_VsExt_VsToolsStringResources.ошибка_сборки_решения_pathtosolut, pathToSolution));
        }
         
        return GetOutputFilename(pathToSolution, solutionConfiguration, projectName);
    }

    /// <summary>
    /// Copies the project template into place, starts a hidden IDE, then creates the solution and
    /// project through DTE and saves them. It returns null when the template copy fails or no DTE
    /// appears within WaitForLaunch's time limit, and returns the .sln path, project name and a
    /// Release configuration on success.
    /// </summary>
    public static async Task<CreateSolutionResult?> CreateProjectAsync(
        InstalledVisualStudio vs,
        CreateSolutionParams createParams)
    {
        // Используем для создания проекта шаблон проекта zip-файл
        // Чтобы этот шаблон отображался в списке "Создать проект" необходимо положить его в папку
        // Documents\Visual Studio 2019\Templates\ProjectTemplates
        // При первом запуске шаблон проекта ZenviRexProject.zip помещается в нужную папку
        // потом уже он находится и запускается из VS без участия приложения в штатном режиме

        string templateZipPath = FileSystem.PathInAppDir(@"VsExt\ZenviRexProject.zip");

        // A failed copy is logged inside InstallTemplate and reported here only as null, not as an
        // exception.
        if (!await InstallTemplate(vs, templateZipPath))
        {
            return null;
        }

        await Task.Delay(TimeSpan.FromSeconds(1));

        // запускаем Visual Studio без окна
        var dte = (await LaunchVisualStudio(vs, true))?.Dte as DTE;

        // The result is null when the launch wait timed out or the matched running object did not
        // yield a DTE.
        if (dte == null)
        {
            return null;
        }

        try
        { 
            var sln = dte?.Solution as Solution2;

            string slnPath = Path.Combine(createParams.SolutionPath, createParams.SolutionName);

            // Solution2.Create takes a directory and a name, so the .sln is created inside
            // SolutionPath\SolutionName.
            sln.Create(slnPath, createParams.SolutionName);

            // The template is found by its zip file name and language; this lookup relies on
            // InstallTemplate having already put the zip in the user template folder.
            string projTemplate = sln.GetProjectTemplate("ZenviRexProject.zip", "CSharp");

            // The project goes in a subfolder of the solution directory; false adds it to the open
            // solution instead of replacing it.
            sln.AddFromTemplate(projTemplate, Path.Combine(createParams.SolutionPath, createParams.SolutionName, createParams.ProjectName),
                createParams.ProjectName, false);

            // Сохранить все
            dte.ExecuteCommand("File.SaveAll", string.Empty);

            // The path is read after File.SaveAll so that the .sln exists on disk when
            // ListConfigurations parses it.
            string slnFilename = sln.FullName;

            var cfgs = ListConfigurations(slnFilename);

            // Picks the first configuration whose name contains "Release", falling back to the
            // literal "Release|Any CPU" when none does.
            return new CreateSolutionResult(slnFilename, createParams.ProjectName,
                cfgs.FirstOrDefault(c => c.Contains("Release")) ?? "Release|Any CPU");
        }
        finally
        { 
            // Quit runs in finally so the hidden IDE process is closed even when a step above
            // throws.
            dte.Quit();
        }
    }

    /// <summary>
    /// Returns the property element for a project configuration. It prefers the longest
    /// PropertyGroup condition that contains projConfigName, then falls back to the last
    /// unconditioned group that defines the property, and returns null when neither exists.
    /// </summary>
    private static ProjectPropertyElement? ReadProperty(
        ProjectRootElement projRoot,
        string propertyName,
        string projConfigName = "")
    {
        // Groups are keyed by Condition; when several groups with the same Condition define
        // the property, the last one wins. Groups without a condition have
        // an empty Condition.
        var propertyGroups = projRoot.PropertyGroups.Where(
            g => g.Properties.Any(p => p.Name == propertyName)).GroupBy(g => g.Condition).ToDictionary(
                gr => gr.Key,
                gr => gr.Last());

        ProjectPropertyGroupElement? resPropGroup = null;

        // Matching is a plain substring test: "Release|AnyCPU" matches
        // "'$(Configuration)|$(Platform)' == 'Release|AnyCPU'". When several conditions contain
        // it, the longest one wins.
        if (!string.IsNullOrWhiteSpace(projConfigName))
        {
            // Найдем строки PropertyGroup, который содержат projConfigName и вернем для них выходное значение с самой длинной строкой
            List<string> matchedPropGroupCondtions = propertyGroups.Keys.Where(
                    k => k.Contains(projConfigName)).OrderByDescending(k => k.Length).ToList();

            if (matchedPropGroupCondtions.Count > 0)
            {
                resPropGroup = propertyGroups[matchedPropGroupCondtions[0]];
            }
        }

        // если не нашли, то можем вернуть PropertyGroup без указания Condition
        if (resPropGroup == null)
        {
            // берем последний PropertyGroup, содержащий Property
            // с именем propertyName и без Condition (самый нижний)
            resPropGroup = propertyGroups.Where(k => string.IsNullOrWhiteSpace(k.Key)).LastOrDefault().Value;
        }

        // Within the chosen group, the first property with the requested name is returned.
        return resPropGroup?.Properties.FirstOrDefault(p => p.Name == propertyName);
    }

    /// <summary>
    /// Lists every instance the Setup Configuration API reports, newest Version first. A missing
    /// COM class becomes VisualStudioNotInstalledException and any other failure becomes
    /// VisualStudioToolsException carrying the HRESULT.
    /// </summary>
    public static List<InstalledVisualStudio> GetInstalledVisualStudios()
    {
        var list = new List<InstalledVisualStudio>();

        // Теперь проверяем установленные продукты
        try
        {
            // Получить список всех установленных экземпляров продуктов Visual Studio через  SetupConfiguration API
            var query = (SetupConfiguration)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("177F0C4A-1CD3-4DE7-A32C-71DBBB9FA36D")));
            var enumerator = query.EnumAllInstances();

            int fetched;
            // A one-element buffer is reused; Next sets fetched to 0 when the enumeration is
            // exhausted, which ends the loop.
            var instances = new ISetupInstance[1];
            do
            {
                enumerator.Next(1, instances, out fetched);
                if (fetched > 0)
                {
                    list.Add(HandleInstance(instances[0], (ISetupHelper)query));
                }
            }
            while (fetched > 0);
        }
        catch (COMException ex) when (ex.HResult == REGDB_E_CLASSNOTREG)
        {
            throw new VisualStudioNotInstalledException(CyneRex_VsExt_VsToolsStringResources.apiзапросов_не_зарегистрировано_п);
        }
        catch (Exception ex)
        {
            // The message shows the HRESULT as eight hex digits; the original exception is kept as
            // the inner exception.
            throw new VisualStudioToolsException(string.Format("Error 0x{0:x8}", ex.HResult), ex);
        }
        
        // Sorting uses the Version parsed by ISetupHelper, not the raw version string.
        return list.OrderByDescending(i => i.Version).ToList();
    }

    public static InstalledVisualStudio? GetInstalledVisualStudio()
    {
        // Используется актуальная версия Microsoft Visual Studio 2019 или 2022
        return GetInstalledVisualStudios()
            .Where(vs => vs.InstanceState.HasFlag(InstanceState.Complete) && vs.InstanceState.HasFlag(InstanceState.Local)
                && vs.IsVisualStudio && (vs.ProductLineVersion == "2019" || vs.ProductLineVersion == "2022"))
            .OrderBy(vs => vs.Version).LastOrDefault();
    }

    /// <summary>
    /// Catches every exception, including VisualStudioNotInstalledException, so callers only get
    /// false and a null vs.
    /// </summary>
    public static bool IsVsInstalled(out InstalledVisualStudio? vs)
    {
        try
        {
            vs = GetInstalledVisualStudio();

            return vs != null;
        }
        catch { vs = null; return false; }
    }

    /// <summary>
    /// Goes through the matched running objects and stops at the first one that is a Solution or a
    /// DTE, taking the DTE from the Solution when needed. The port stays VsExtensionBadPort when
    /// the extension service is missing. Returns null when nothing matches.
    /// </summary>
    public static async Task<LaunchedVisualStudio?> GetLaunchedVisualStudio(InstalledVisualStudio vs, string pidNameOrSolution)
    {
        // позаимствовано с https://learn.microsoft.com/en-us/archive/blogs/reva/register-your-running-object-in-the-running-object-table-from-a-visual-studio-extension
        foreach (object runningObject in GetMatchedRunningObjects(pidNameOrSolution))
        {
            var dte = (runningObject as Solution)?.DTE ?? runningObject as DTE;

            int? signalRPort = VsIntegrationConst.VsExtensionBadPort;

            if (dte != null)
            {
                // The DTE object is cast to the OLE IServiceProvider interface so that services of
                // the running IDE can be queried through the managed ServiceProvider wrapper.
                var sp = new ServiceProvider((Microsoft.VisualStudio.OLE.Interop.IServiceProvider)dte);

                if (sp != null)
                {
                    sp.GetService(typeof(SVsSolution));

                    object? service = sp.GetService(typeof(SZenviRexVisualStudioExtensionService));

                    string serviceTypeName = ComHelper.GetTypeName(service);

                    var extpkgService = service as IZenviRexVisualStudioExtensionService;

                    if (extpkgService == null)
                    {
                        _vsIntegrationLog.Warn("Unable to get IZenviRexVisualStudioExtensionPackage service from launched visaul studio");
                    }
                    else
                    { 
                        signalRPort = extpkgService.SignalRPort();
                    }
                }
                return new LaunchedVisualStudio(dte, signalRPort);
            }
        }
        return null;
    }

    /// <summary>
    /// Starts devenv and waits for the Running Object Table entry whose name is built from the
    /// major version and the new process id.
    /// </summary>
    public static async Task<LaunchedVisualStudio?> LaunchVisualStudio(InstalledVisualStudio vs, bool createNoWindow = false)
    {
        _vsIntegrationLog.Info("LaunchVisualStudio " + vs.DevEnvPath);
        // Exceptions from starting the process are not caught here and reach the caller.
        var process = ProcessLauncher.SimpleLaunch(vs.DevEnvPath, VsIntegrationConst.DevEnvArgs ?? "", createNoWindow);

        return await WaitForLaunch(vs, VsIntegrationConst.RunningObjectName(vs.MajorVersion, process.Id));
    }

    /// <summary>
    /// This overload opens a solution and waits on the solution's UNC path instead of a process id,
    /// so an IDE that already has that solution open also matches.
    /// </summary>
    public static async Task<LaunchedVisualStudio?> LaunchVisualStudio(InstalledVisualStudio vs, OpenSolutionParams openSolutionParams)
    {
        string args = VsIntegrationConst.DevEnvArgs + " " + VsIntegrationConst.OpenProjectArgs(openSolutionParams.SolutionUncPath());
        _vsIntegrationLog.Info("LaunchVisualStudio " + vs.DevEnvPath + " " + args);
        ProcessLauncher.SimpleLaunch(vs.DevEnvPath, args, false);
        
        return await WaitForLaunch(vs, openSolutionParams.SolutionUncPath());
    }

    /// <summary>
    /// Polls the Running Object Table every two seconds. The timeout flag is set before each poll,
    /// so one more poll still runs after a minute has passed, then null is returned. The started
    /// process is left running either way.
    /// </summary>
    private static async Task<LaunchedVisualStudio?> WaitForLaunch(InstalledVisualStudio vs, string pidNameOrSolution)
    {
        var sw = Stopwatch.StartNew();

        bool timeOut = false;
        while (!timeOut)
        {
            timeOut = sw.Elapsed > TimeSpan.FromMinutes(1);
            var lvs = await GetLaunchedVisualStudio(vs, pidNameOrSolution);
            if (lvs != null)
            {
                return lvs;  
            }
            await Task.Delay(TimeSpan.FromSeconds(2));
        }
        return null;
    }

    /// <summary>
    /// Reads master.pkgdef to find the application and per-user extension folders, collects
    /// manifests from both, and returns the highest version. Returns null when master.pkgdef is
    /// missing or no manifest is found.
    /// </summary>
    public static VisualStudioExtension? FindInstalledZenviRexVisualStudioExtension(InstalledVisualStudio vs)
    {
        var list = new List<VisualStudioExtension>();
        
        var masterPkgDef = ReadMasterPkgDef(vs);

        if (masterPkgDef == null)
        {
            return null;
        }

        list.AddRange(HandleExtensionsFolder(vs, masterPkgDef.ApplicationExtensionsFolder));
        list.AddRange(HandleExtensionsFolder(vs, masterPkgDef.UserExtensionsRootFolder));

        return list.OrderByDescending(m => m.Version).FirstOrDefault();
    }

    public static bool IsZenviRexVisualStudioExtensionCorrect(VisualStudioExtension? installedExtension)
    {
        // Requires the exact version 0.11; a null extension compares unequal and gives false.
        return new Version("0.11") == installedExtension?.Version;
    }

    /// <summary>
    /// Expands the pkgdef folder variables, then searches all subfolders for the extension's pkgdef
    /// and reads the manifest.json beside each one. Files that fail to read or parse are logged and
    /// skipped; an empty or missing folder gives an empty list.
    /// </summary>
    private static List<VisualStudioExtension> HandleExtensionsFolder(InstalledVisualStudio vs, string extensionsFolder)
    {
        var list = new List<VisualStudioExtension>();

        extensionsFolder = extensionsFolder.Replace("$RootFolder$", RootFolderVar(vs));
        extensionsFolder = extensionsFolder.Replace("$AppDataLocalFolder$", AppDataLocalFolderVar(vs));

        if (string.IsNullOrEmpty(extensionsFolder))
        {
            return list;
        }

        if (!Directory.Exists(extensionsFolder))
        {
            return list;
        }

        var filenames = Directory.GetFiles(extensionsFolder, "ZenviRexVisualStudioExtension.pkgdef", SearchOption.AllDirectories);

        if (filenames.Length == 0)
        {
            return list;
        }

        foreach (var pkgdef in filenames)
        {
            try
            {
                var manifestJson = FileSystem.ChangeFilename(pkgdef, "manifest.json");
                if (!File.Exists(manifestJson))
                {
                    continue;
                }
                var ext = Newtonsoft.Json.JsonConvert.DeserializeObject<VisualStudioExtension>(File.ReadAllText(manifestJson));
                list.Add(ext);
            }
            catch (Exception ex)
            {
                _vsIntegrationLog.Error(ex, "Unable to handle " + pkgdef);
                _vsIntegrationLog.Error(ex.Message);
            }
        }
        return list;
    }

    private static string RootFolderVar(InstalledVisualStudio vs)
    {
        return vs.InstallationPath;
    }

    private static string AppDataLocalFolderVar(InstalledVisualStudio vs)
    {
        // The instance id is appended to AppDataBasePath without a separator, so that base path
        // must end where the id starts.
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            VsIntegrationConst.AppDataBasePath(vs.MajorVersion) + vs.InstanceId);
    }

    /// <summary>
    /// Parses master.pkgdef as simple key=value lines. Keys are lowercased and both keys and values
    /// have quotes trimmed. A later duplicate key overwrites an earlier one.
    /// </summary>
    private static MasterPkgDef? ReadMasterPkgDef(InstalledVisualStudio vs)
    {
        // master.pkgdef
        string masterPkgDefPath = Path.Combine(vs.InstallationPath, @"Common7\IDE", "master.pkgdef");
        if (!File.Exists(masterPkgDefPath))
        {
            _vsIntegrationLog.Error("Unable to find " + masterPkgDefPath);
            return null;
        }

        var kvLines = File.ReadAllLines(masterPkgDefPath)
            .Where(l => l.Contains("=")).ToList();

        var kvPairs = new Dictionary<string, string>();

        foreach (var kvLine in kvLines)
        {
            // Splitting on every '=' with empty entries removed keeps only the text between the
            // first and second '=' as the value.
            var kv = kvLine.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
            if (kv.Length >= 2)
            {              
                string key = kv[0].Trim().Trim('"').ToLower();
                string value = kv[1].Trim().Trim('"');
                kvPairs[key] = value;
            }
        }

        // The dictionary indexer throws KeyNotFoundException when either folder key is missing
        // from the file; this is not caught here.
        var masterPkgDef = new MasterPkgDef()
        {
            ApplicationExtensionsFolder = kvPairs["ApplicationExtensionsFolder".ToLower()],
            UserExtensionsRootFolder = kvPairs["UserExtensionsRootFolder".ToLower()],
        };

        _vsIntegrationLog.Debug($"MasterPkgDef: {masterPkgDef}");
        return masterPkgDef;
    }

    /// <summary>
    /// Runs VSIXInstaller from the instance's IDE folder, aimed at that instance by SKU name and
    /// installation version. Success means an exit code in VsixInstallerGoodExitCode; a missing
    /// .vsix returns false without launching anything.
    /// </summary>
    public static async Task<bool> InstallExtension(InstalledVisualStudio vs, string pathToExtension)
    {
        if (!File.Exists(pathToExtension))
        {
            return false;
        }

        string vsixInstaller = Path.Combine(vs.InstallationPath, @"Common7\IDE", "VSIXInstaller.exe");
        string args = "/skuName:" + "\"" + vs.Sku + "\"" + " /skuVersion:" + vs.InstallationVersion + " \"" + pathToExtension+ "\""; 
        _vsIntegrationLog.Info("Launch " + vsixInstaller + " wtih args " + args);
        var exitCode = await ProcessLauncher.LaunchProcessAsync(vsixInstaller, args, false);
        _vsIntegrationLog.Info($"VsixInstaller exit code: {exitCode.ExitCode}");
        return VsIntegrationConst.VsixInstallerGoodExitCode.Contains(exitCode.ExitCode);
    }

    /// <summary>
    /// Copies the template zip into the user's ProjectTemplates folder, creating the folder when
    /// needed and overwriting any earlier copy. Every failure is logged and returned as false.
    /// </summary>
    public static async Task<bool> InstallTemplate(InstalledVisualStudio vs, string pathToTemplate)
    {
        try
        {
            _vsIntegrationLog.Debug("InstallTemplate " + pathToTemplate);
            if (!File.Exists(pathToTemplate))
            {
                _vsIntegrationLog.Warn("File not exists: " + pathToTemplate);
                return false;
            }
            // Определить путь к каталогу с шаблонами
            string templateDir = GetUserTemplatesDir(vs);

            if (!Directory.Exists(templateDir))
            {
                _vsIntegrationLog.Info("Creating template directory: " + templateDir);
                Directory.CreateDirectory(templateDir);
            }

            // скопировать шаблон
            string templateDirZipPath = Path.Combine(templateDir, "ZenviRexProject.zip");
            _vsIntegrationLog.Debug("Copy " + pathToTemplate + " to " + templateDirZipPath);
            File.Copy(pathToTemplate, templateDirZipPath, true);
            return true;
        }
        catch (Exception ex)
        {
            _vsIntegrationLog.Error("Unable to InstallTemplate");
            _vsIntegrationLog.Error(ex, ex.Message);
            return false;
        }
    }

    public static string GetUserTemplatesDir(InstalledVisualStudio vs)
    {
        // SpecialFolder.Personal is the user's Documents folder; any product line other than 2022
        // uses the 2019 folder name.
        string docDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        if (vs.ProductLineVersion == "2022")
        {
            return Path.Combine(docDir, @"Visual Studio 2022\Templates\ProjectTemplates");
        }
        else
        { 
            return Path.Combine(docDir, @"Visual Studio 2019\Templates\ProjectTemplates");
        }    
    }

    /// <summary>
    /// Reports registration only when the type library file exists beside the application and all
    /// three registry keys under HKEY_CLASSES_ROOT are present. Any exception is logged and
    /// returned as false.
    /// </summary>
    public static bool IsComDataModelRegistered()
    {
        try
        {
            string bridgeDllTlbPath = FileSystem.PathInAppDir(VsIntegrationConst.CyneRexVsExtComDataModelTlb);

            if (!File.Exists(bridgeDllTlbPath))
            {
                _vsIntegrationLog.Debug(bridgeDllTlbPath + " file not found");
                return false;
            }

            // OpenSubKey returns null when the key does not exist, which is treated as not
            // registered.
            var typeLibKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(
                @"TypeLib\{9A31663F-4247-4B03-B217-9501438628CE}");

            if (typeLibKey == null)
            {
                _vsIntegrationLog.Debug("typeLibKey == null");
                return false;
            }

            var iServiceKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(
                @"Interface\{D99DE628-BD49-49F6-B2B7-3D6B3D7C9508}");

            if (iServiceKey == null)
            {
                _vsIntegrationLog.Debug("iServiceKey == null");
                return false;
            }

            var sServiceKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(
                @"Interface\{B95E8614-3599-4475-8941-6370CC8BDF7E}");

            if (sServiceKey == null)
            {
                _vsIntegrationLog.Debug("sServiceKey == null");
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            _vsIntegrationLog.Warn(ex, "IsComDataModelRegistered: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Registers the COM data model assembly with regasm and writes its type library next to it.
    /// Returns true on exit code 0 and throws RegisterComDataModelException otherwise, including
    /// regasm's trimmed stderr in the message.
    /// </summary>
    public static async Task<bool> RegisterComDataModel()
    {
        try
        {
            _vsIntegrationLog.Info("Run RegisterComDataModel");

            string regasm = VsIntegrationConst.RegasmExe;

            string bridgeDllPath = FileSystem.PathInAppDir("CyneRex.VsExt.ComDataModel.dll");

            string bridgeDllTlbPath = FileSystem.PathInAppDir(VsIntegrationConst.CyneRexVsExtComDataModelTlb);

            var exitCode = await ProcessLauncher.LaunchProcessAsync(regasm, $@"""{bridgeDllPath}"" /tlb:""{bridgeDllTlbPath}""", true);

            if (exitCode.ExitCode == 0)
            {
                return true;
            }
            else
            {
                throw new RegisterComDataModelException($"Unable to register COM-Library. Error code {exitCode.ExitCode}. {exitCode.StdErr.Trim()}");
            }
        }
        catch (RegisterComDataModelException)
        {
            // Rethrows without wrapping, so the exception built from regasm's exit code is not
            // wrapped again by the general handler below.
            throw;
        }
        catch (Exception ex)
        {
            string message = "Unable to register COM-Library. " + ex.Message;
            _vsIntegrationLog.Error(ex, message);
            throw new RegisterComDataModelException(message, ex);
        }
    }

    /// <summary>
    /// Fills an InstalledVisualStudio from one setup instance and logs its properties along the
    /// way. InstallationPath is set only for local instances and Product only for registered ones,
    /// so both can stay unset.
    /// </summary>
    private static InstalledVisualStudio HandleInstance(ISetupInstance instance, ISetupHelper helper)
    {
        InstalledVisualStudio vs = new();
#pragma warning disable CS8631
        var instance2 = (ISetupInstance2)instance;
        
        vs.InstanceId = instance2.GetInstanceId();
        vs.InstanceState = instance2.GetState();

        _vsIntegrationLog.Debug($"InstanceId: {vs.InstanceId} ({vs.InstanceState})");

        vs.InstallationVersion = instance.GetInstallationVersion();
        vs.Version = helper.ParseVersion(vs.InstallationVersion);

        _vsIntegrationLog.Debug($"InstallationVersion: {vs.InstallationVersion} ({vs.Version})");

        if ((vs.InstanceState & InstanceState.Local) == InstanceState.Local)
        {
            vs.InstallationPath = instance2.GetInstallationPath();
            _vsIntegrationLog.Debug(@"InstallationPath: " + vs.InstallationPath);
        }

        var catalog = instance as ISetupInstanceCatalog;

        if (catalog != null)
        {
            _vsIntegrationLog.Debug($"IsPrerelease: {catalog.IsPrerelease()}");
        }

        if ((vs.InstanceState & InstanceState.Registered) == InstanceState.Registered)
        {
            
            vs.Product = instance2.GetProduct().GetId();
            _vsIntegrationLog.Debug(@"Product: " + vs.Product);
        }

        var custom = instance2.GetProperties();

        if (custom != null)
        {
            _vsIntegrationLog.Debug("Custom properties:");
            HandleProperties(custom);
        }

        custom = catalog?.GetCatalogInfo();

        if (custom != null)
        {
            _vsIntegrationLog.Debug("Catalog properties:");
            var catalogProps = HandleProperties(custom);

            // The indexer throws KeyNotFoundException when the catalog has no productLineVersion;
            // a present but null value gives a null ProductLineVersion.
            vs.ProductLineVersion = catalogProps["productLineVersion"]?.ToString();
        }

        return vs;
    }

    /// <summary>
    /// Copies every property of the store into a dictionary, with names sorted so the debug log is
    /// stable.
    /// </summary>
    private static Dictionary<string, object?> HandleProperties(ISetupPropertyStore store)
    {
        Dictionary<string, object?> dict = new();

        foreach (var p in store.GetNames().OrderBy(name => name)
            .Select(name => new KeyValuePair<string, object?>(name, store.GetValue(name))))
        {
            _vsIntegrationLog.Debug($"    {p.Key}: {p.Value}");
            dict[p.Key] = p.Value;
        }
        return dict;
    }

    private static void PrintWorkloads(ISetupPackageReference[] packages)
    {
        foreach (var package in packages.OrderBy(package => package.GetId()))
        {
            _vsIntegrationLog.Debug("    " + package.GetId());
        }
    }

    /// <summary>
    /// Runs devenv with /Build for the given configuration and project, hidden, and blocks until it
    /// exits, returning its exit code. Double quotes are stripped from each argument so none can
    /// break the quoting of the command line.
    /// </summary>
    private static int DevEnvBuild(InstalledVisualStudio vs, string solutionPath, string buildConfig, string projectName)
    {
        string devEnvCom = Path.Combine(vs.InstallationPath, @"Common7\IDE\devenv.exe");

        // Example: "C:\s\A.sln" /Build "Release|Any CPU" /Project "P"; a null argument becomes an
        // empty quoted string.
        var args = "\"" + solutionPath?.Replace("\"", "") + "\" /Build \"" + buildConfig?.Replace("\"", "")
            + "\" /Project \"" + projectName?.Replace("\"", "") + "\"";

        var process = DTEProcess.Start(new ProcessStartInfo(devEnvCom, args)
        {
            UseShellExecute = false,
            CreateNoWindow = true
        });
        
        process.WaitForExit();

        return process.ExitCode;
    }

    /// <summary>
    /// Collects running objects whose display name ends with the given pid name or solution path. A
    /// matching Solution must also have exactly that full path, and a DTE whose name does not match
    /// is still kept when its open solution's path equals the argument.
    /// </summary>
    private static List<object> GetMatchedRunningObjects(string pidNameOrSolution)
    {
        var runningObjectsMatched = new List<object>();

        // получить доступ к таблице запущенных объектов
        NativeMethods.CreateBindCtx(0, out var bindContext);

        bindContext.GetRunningObjectTable(out var runningObjectTable);

        runningObjectTable.EnumRunning(out var enumMonikers);

        object? runningObject = null;
        IMoniker[] monikers = new IMoniker[1];

        IntPtr fetched = IntPtr.Zero;

        // Next returns 0 (S_OK) while monikers remain; a null fetched pointer is allowed because
        // only one moniker is asked for at a time.
        while (enumMonikers.Next(1, monikers, fetched) == 0)
        {
            var moniker = monikers[0];

            string? objectDisplayName = null;
            // Entries that deny access throw UnauthorizedAccessException and are skipped; their
            // display name stays null, so the check below ignores them.
            try
            {
                moniker.GetDisplayName(bindContext, null, out objectDisplayName);

                // получить объект DTE, соответствующий отображаемому имени
                runningObjectTable.GetObject(moniker, out runningObject);
            }
            catch (UnauthorizedAccessException)
            {
            }

            if (!string.IsNullOrWhiteSpace(objectDisplayName) && runningObject != null)
            {
                _vsIntegrationLog.Debug($"GetMatchedRunningObjects({pidNameOrSolution}), found '{objectDisplayName}'");

                // The suffix test covers both forms: a pid-based name ends with the pid, and a
                // solution entry's name ends with its path. The comparison ignores case.
                if (objectDisplayName.EndsWith(pidNameOrSolution, StringComparison.CurrentCultureIgnoreCase))
                {
                    _vsIntegrationLog.Debug($"GetMatchedRunningObjects({pidNameOrSolution}) {objectDisplayName} matched by objectDisplayName");
                    // пропускаем решения, полное имя которых не совпадает
                    if (runningObject is Solution objectSolution && !string.Equals(objectSolution.FullName, pidNameOrSolution, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _vsIntegrationLog.Debug($"GetMatchedRunningObjects({pidNameOrSolution}) {objectDisplayName} unmatched by solution.FullName");
                        continue;
                    }
                    runningObjectsMatched.Add(runningObject);
                }
                else
                { 
                    // A DTE whose name does not match is checked by its open solution's path; a
                    // COM error while reading it is logged and that entry is skipped.
                    if (runningObject is DTE objectDTE)
                    {
                        try
                        {
                            var objectSolution = objectDTE.Solution;
                            if (objectSolution != null && string.Equals(objectSolution.FullName, pidNameOrSolution, StringComparison.InvariantCultureIgnoreCase))
                            {
                                _vsIntegrationLog.Debug($"GetMatchedRunningObjects({pidNameOrSolution}) {objectDisplayName} matched by solution.FullName");
                                runningObjectsMatched.Add(runningObject);
                            }
                        }
                        catch (COMException ex)
                        {
                            _vsIntegrationLog.Debug(ex, $"GetMatchedRunningObjects({pidNameOrSolution}) unable to extract solution from DTE");
                        }                        
                    }
                }
            }
        }
        _vsIntegrationLog.Debug(
            $"{nameof(GetMatchedRunningObjects)}({pidNameOrSolution}), found {runningObjectsMatched.Count} matched objects");

        return runningObjectsMatched;
    }
}
