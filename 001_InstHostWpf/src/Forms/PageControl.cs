/*
 * Switches the installer window between its pages through a single event queue, so page changes
 * run one at a time and in the order they were requested. The constructor registers each page in a
 * dictionary, loads the product instructions into the installation page and then queues the
 * welcome page. Each queued switch stores the target as the current page, sets it as the window
 * content on the window dispatcher and calls Prepare on the page's own dispatcher. It then runs
 * DoWork on the thread pool when the page asks for it. Error pages go through a separate entry
 * point that passes error details to the error page. In silent mode, any switch to or from the
 * error page ends the installer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using InstInterface;
using Global.Queues;
using InstHostWpf.Forms;

using InstHostWpf.Services;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Класс для реализации переключения между страницами
    /// </summary>
    public class PageControl
    {
        /// <summary>
        /// Set only by SetCurrentPage, inside queued actions.
        /// </summary>
        public IPage CurrentPage { get; private set; }
        public PageName CurrentPageName { get; private set; }

        public IProductInstallInstruction CurrentProduct { get; private set; }

        //отображаемое окно
        private InstallationWindow parent;
        //текущий диспетчер страницы
        Dispatcher dispatcher;

        //список доступных страниц
        Dictionary<PageName, IPage> pages;

        /// <summary>
        /// Dispatcher of the window, used to change its Content.
        /// </summary>
        Dispatcher wDispatcher;

        //очередь переключения
        DefaultEventQueue nextPageEventQueue;

        public PageControl(InstallationWindow parent, Dispatcher dispatcher)
        {
            this.parent = parent;
            this.wDispatcher = dispatcher;

            try
            {
                Logger.Write("Creating list of pages controls... ");
                //добавив все страницы в обработчик
                pages = new Dictionary<PageName, IPage>();
                AddPages();
            }
            catch (Exception ex)
            {
                Logger.Write("Error in creating list of pages controls!", ex);
            }

            //создаю очередь для переключения страниц
            nextPageEventQueue = new DefaultEventQueue("Queue for switching pages", 30);
            // The welcome page is the first entry in the queue.
            NextPage(PageName.WelcomePage);
        }

        //переключаю на следующую страницу
        public void NextPage(PageName page, object addParam = null)
        {
            Logger.Write("Adding switch to page " + page.ToString());
            nextPageEventQueue.Enqueue(() =>
            {
                // A request for ErrorPage through this method is queued but does nothing; error
                // pages must go through ErrorPage.
                if (page != PageName.ErrorPage)
                {
                    SetCurrentPage(page);

                    //отображаю страницу
                    wDispatcher.Invoke(() => parent.Content = CurrentPage);

                    dispatcher.Invoke(() => { CurrentPage.Prepare(addParam); });

                    //выполняю требуемые действия
                    if (CurrentPage.IsWorkNeeded())
                    {
                        // DoWork is started on the thread pool and not awaited, so the queue moves
                        // on to the next switch at once.
                        Task.Run(() => { CurrentPage.DoWork(); });
                    }
                }
            });
        }

        /// <summary>
        /// Queues a switch to the error page and gives it the error details and the page that
        /// raised them.
        /// </summary>
        public void ErrorPage(PageName sender, ErrorPageInfo info)
        {
            nextPageEventQueue.Enqueue(() =>
            {
                SetCurrentPage(PageName.ErrorPage);
                var type = CurrentPage as ErrorPage;

                // If the registered error page is not an ErrorPage, the switch still updates the
                // current page but nothing is shown.
                if (type != null)
                {
                    wDispatcher.Invoke(() => parent.Content = type);
                    type.ResetState();
                    type.SetError(info, sender);

                    if (type.IsWorkNeeded())
                        Task.Run(() => { type.DoWork(); });
                }
            });
        }

        //Добавление всех страниц для выбора
        private void AddPages()
        {
            // Registered first, because the instruction loader takes it as the processor for the
            // soft instructions.
            pages.Add(PageName.InstallationPage, new InstallationPage(this));

            try
            {
                Logger.Write("Creating soft instructions... ");
                InstructionLoader.GetInstance().LoadSoftInstructions((IProductInstallInstructionProcessor)pages[PageName.InstallationPage]);
            }
            catch (Exception ex)
            {
                Logger.Write("Fatal error in creating soft instructions", ex);
                parent.Close();
            }

            // Read only after loading, so the product the loader has just built is used.
            CurrentProduct = InstructionLoader.GetInstance().product;

            pages.Add(PageName.WelcomePage, new WelcomePage(this));
            pages.Add(PageName.SoftwareInspectionPage, new SoftwareInspectionPage(this));
            pages.Add(PageName.InstallPathPage, new InstallPathPage(this));
            pages.Add(PageName.ExternalAssemblies, new ExternalAssembliesPage(this));
            pages.Add(PageName.SuccessPage, new SuccessPage(this));
            pages.Add(PageName.ErrorPage, new ErrorPage(this));

            // The custom parameters select the page set: DemoMode "0" adds no login or
            // registration pages at all; any other value with LicensedMode "0" adds the demo pages
            // and turns on DemoWithLicense; otherwise the full licensed set is added.
            if (CurrentProduct.GetCustomParam("DemoMode") != "0")
            {
                if (CurrentProduct.GetCustomParam("LicensedMode") == "0")
                {
                    pages.Add(PageName.RegistrationPage, new RegistrationPageDemo(this));
                    pages.Add(PageName.LoginPage, new LoginPageDemo(this));
                    Services.AuthorizationService.GetInstance().DemoWithLicense = true;
                }
                else
                {
                    pages.Add(PageName.RegistrationPage, new RegistrationPageDemo(this));
                    pages.Add(PageName.ProductsPage, new ProductsPage(this));
                    pages.Add(PageName.LoginPage, new LoginPage(this));
                    pages.Add(PageName.LicensePage, new LicensePage(this));
                    pages.Add(PageName.UninstallOptions, new UninstallOptions(this));
                }
            }
        }

        //установка текущей страницы
        private void SetCurrentPage(PageName page)
        {
            // проверка в режиме SilentInstaller. Если имеем ошибку (или переходим на страничку ошибки), то выход.
            if (SilentInstallerService.IsSilentMode)
            {
                // In silent mode, a switch to the error page, or away from it, stops the installer
                // through the silent service.
                if (CurrentPageName == PageName.ErrorPage || page == PageName.ErrorPage)
                {
                    SilentInstallerService.ExitWithError("Switch to error page in silent mode", false);
                }
            }

            Logger.Write("Switch to page " + page.ToString());
            CurrentPage = pages[page];
            // Every registered page is expected to be a WPF Page, so its dispatcher can be taken.
            dispatcher = (CurrentPage as Page).Dispatcher;
            CurrentPageName = page;
        }

        //выход с ошибкой (если не удалось даже показать страницу ошибки)
        public void ExitWithError()
        {
            parent.Close();
            Environment.Exit(1);
        }


    }
}
