namespace CyneRex.SyntaxEditor.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CyneRex_SyntaxEditorStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CyneRex_SyntaxEditorStringResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources", typeof(CyneRex_SyntaxEditorStringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на "(?i:(?:\p{Lu}\p{Ll}+|(?&lt;!\p{L})\p{Ll}+|(?&lt;=\p{Ll})\p{Lu}+|\p{Lu}+(?=\p{Lu}\p{Ll}+))|(?&lt;!\p{N})\p{N}+)".
        /// </summary>
        internal static string azaz09аяая {
            get {
                return ResourceManager.GetString("azaz09аяая", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автоформатирование.
        /// </summary>
        internal static string автоформатирование {
            get {
                return ResourceManager.GetString("автоформатирование", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Быстрая проверка.
        /// </summary>
        internal static string быстрая_проверка {
            get {
                return ResourceManager.GetString("быстрая_проверка", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В проекте нет файлов исходного кода.
        /// </summary>
        internal static string в_проекте_нет_файлов_исходного_ко {
            get {
                return ResourceManager.GetString("в_проекте_нет_файлов_исходного_ко", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите имя проекта:.
        /// </summary>
        internal static string введите_имя_проекта {
            get {
                return ResourceManager.GetString("введите_имя_проекта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Весь проект.
        /// </summary>
        internal static string весь_проект {
            get {
                return ResourceManager.GetString("весь_проект", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Все открытые документы.
        /// </summary>
        internal static string все_открытые_документы {
            get {
                return ResourceManager.GetString("все_открытые_документы", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить.
        /// </summary>
        internal static string вставить {
            get {
                return ResourceManager.GetString("вставить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить фрагмент.
        /// </summary>
        internal static string вставить_фрагмент {
            get {
                return ResourceManager.GetString("вставить_фрагмент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите директорию проекта:.
        /// </summary>
        internal static string выберите_директорию_проекта {
            get {
                return ResourceManager.GetString("выберите_директорию_проекта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнено замен {0}.
        /// </summary>
        internal static string выполнено_замен_0 {
            get {
                return ResourceManager.GetString("выполнено_замен_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вырезать.
        /// </summary>
        internal static string вырезать {
            get {
                return ResourceManager.GetString("вырезать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да.
        /// </summary>
        internal static string да {
            get {
                return ResourceManager.GetString("да", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить.
        /// </summary>
        internal static string добавить {
            get {
                return ResourceManager.GetString("добавить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить новый элемент.
        /// </summary>
        internal static string добавить_новый_элемент {
            get {
                return ResourceManager.GetString("добавить_новый_элемент", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закомментировать.
        /// </summary>
        internal static string закомментировать {
            get {
                return ResourceManager.GetString("закомментировать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть.
        /// </summary>
        internal static string закрыть {
            get {
                return ResourceManager.GetString("закрыть", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть страницу.
        /// </summary>
        internal static string закрыть_страницу {
            get {
                return ResourceManager.GetString("закрыть_страницу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замена.
        /// </summary>
        internal static string замена {
            get {
                return ResourceManager.GetString("замена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заменить.
        /// </summary>
        internal static string заменить {
            get {
                return ResourceManager.GetString("заменить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заменить все.
        /// </summary>
        internal static string заменить_вс {
            get {
                return ResourceManager.GetString("заменить_вс", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заменить на:.
        /// </summary>
        internal static string заменить_на {
            get {
                return ResourceManager.GetString("заменить_на", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Знаки подстановки.
        /// </summary>
        internal static string знаки_подстановки {
            get {
                return ResourceManager.GetString("знаки_подстановки", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение.
        /// </summary>
        internal static string значение {
            get {
                return ResourceManager.GetString("значение", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Импорт.
        /// </summary>
        internal static string импорт {
            get {
                return ResourceManager.GetString("импорт", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Импорт проекта.
        /// </summary>
        internal static string импорт_проекта {
            get {
                return ResourceManager.GetString("импорт_проекта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя.
        /// </summary>
        internal static string имя {
            get {
                return ResourceManager.GetString("имя", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя достута к ресурсу...
        /// </summary>
        internal static string имя_достута_к_ресурсу_ {
            get {
                return ResourceManager.GetString("имя_достута_к_ресурсу_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя проекта:.
        /// </summary>
        internal static string имя_проекта {
            get {
                return ResourceManager.GetString("имя_проекта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя проекта не может начинатся с символа &apos;..
        /// </summary>
        internal static string имя_проекта_не_может_начинатся_с_ {
            get {
                return ResourceManager.GetString("имя_проекта_не_может_начинатся_с_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Искать назад.
        /// </summary>
        internal static string искать_назад {
            get {
                return ResourceManager.GetString("искать_назад", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Использовать ProjectName.
        /// </summary>
        internal static string использовать {
            get {
                return ResourceManager.GetString("использовать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копировать.
        /// </summary>
        internal static string копировать {
            get {
                return ResourceManager.GetString("копировать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копировать имя доступа к ресурсу.
        /// </summary>
        internal static string копировать_имя_доступа_к_ресурсу_ {
            get {
                return ResourceManager.GetString("копировать_имя_доступа_к_ресурсу_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Найти.
        /// </summary>
        internal static string найти {
            get {
                return ResourceManager.GetString("найти", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Найти далее.
        /// </summary>
        internal static string найти_далее {
            get {
                return ResourceManager.GetString("найти_далее", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Найти.
        /// </summary>
        internal static string найти2df8224d_b2f5_4d8f_8501_6e0525682c49 {
            get {
                return ResourceManager.GetString("найти2df8224d_b2f5_4d8f_8501_6e0525682c49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Начальная страница.
        /// </summary>
        internal static string начальная_страница {
            get {
                return ResourceManager.GetString("начальная_страница", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран текущий документ.
        /// </summary>
        internal static string не_выбран_текущий_документ {
            get {
                return ResourceManager.GetString("не_выбран_текущий_документ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверное имя проекта.
        /// </summary>
        internal static string неверное_имя_проекта {
            get {
                return ResourceManager.GetString("неверное_имя_проекта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно инициализировать компонент.
        /// </summary>
        internal static string невозможно_инициализировать_компо {
            get {
                return ResourceManager.GetString("невозможно_инициализировать_компо", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет.
        /// </summary>
        internal static string нет {
            get {
                return ResourceManager.GetString("нет", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет открытых вкладок.
        /// </summary>
        internal static string нет_открытых_вкладок {
            get {
                return ResourceManager.GetString("нет_открытых_вкладок", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый проект.
        /// </summary>
        internal static string новый_проект {
            get {
                return ResourceManager.GetString("новый_проект", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер столбца: {0}.
        /// </summary>
        internal static string номер_столбца {
            get {
                return ResourceManager.GetString("номер_столбца", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер строки: {0} / {1}, столбец: {2}.
        /// </summary>
        internal static string номер_строки___ {
            get {
                return ResourceManager.GetString("номер_строки___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер строки: {0} / {1}.
        /// </summary>
        internal static string номер_строки_0__1 {
            get {
                return ResourceManager.GetString("номер_строки_0__1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нумерация строк.
        /// </summary>
        internal static string нумерация_строк {
            get {
                return ResourceManager.GetString("нумерация_строк", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обзор.
        /// </summary>
        internal static string обзор {
            get {
                return ResourceManager.GetString("обзор", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Область поиска.
        /// </summary>
        internal static string область_поиска {
            get {
                return ResourceManager.GetString("область_поиска", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        internal static string отмена {
            get {
                return ResourceManager.GetString("отмена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить.
        /// </summary>
        internal static string отменить {
            get {
                return ResourceManager.GetString("отменить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить комментирование.
        /// </summary>
        internal static string отменить_комментирование {
            get {
                return ResourceManager.GetString("отменить_комментирование", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отображать страницу при запуске.
        /// </summary>
        internal static string отображать_страницу_при_запуске {
            get {
                return ResourceManager.GetString("отображать_страницу_при_запуске", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка поиска.
        /// </summary>
        internal static string ошибка_поиска {
            get {
                return ResourceManager.GetString("ошибка_поиска", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметры поиска.
        /// </summary>
        internal static string параметры_поиска {
            get {
                return ResourceManager.GetString("параметры_поиска", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перейти.
        /// </summary>
        internal static string перейти {
            get {
                return ResourceManager.GetString("перейти", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перейти к столбцу.
        /// </summary>
        internal static string перейти_к_столбцу {
            get {
                return ResourceManager.GetString("перейти_к_столбцу", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перейти к строке.
        /// </summary>
        internal static string перейти_к_строке {
            get {
                return ResourceManager.GetString("перейти_к_строке", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перенос строк.
        /// </summary>
        internal static string перенос_строк {
            get {
                return ResourceManager.GetString("перенос_строк", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переход на строку.
        /// </summary>
        internal static string переход_на_строку {
            get {
                return ResourceManager.GetString("переход_на_строку", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Повторить.
        /// </summary>
        internal static string повторить {
            get {
                return ResourceManager.GetString("повторить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск.
        /// </summary>
        internal static string поиск {
            get {
                return ResourceManager.GetString("поиск", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск и замена.
        /// </summary>
        internal static string поиск_и_замена {
            get {
                return ResourceManager.GetString("поиск_и_замена", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проект C#.
        /// </summary>
        internal static string проект_c {
            get {
                return ResourceManager.GetString("проект_c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Проект PHP.
        /// </summary>
        internal static string проект_php {
            get {
                return ResourceManager.GetString("проект_php", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разкомментировать.
        /// </summary>
        internal static string разкомментировать {
            get {
                return ResourceManager.GetString("разкомментировать", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Расположение проекта:.
        /// </summary>
        internal static string расположение_проекта {
            get {
                return ResourceManager.GetString("расположение_проекта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Регулярные выражения.
        /// </summary>
        internal static string регулярные_выражения {
            get {
                return ResourceManager.GetString("регулярные_выражения", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на С учтом регистра.
        /// </summary>
        internal static string с_учтом_регистра {
            get {
                return ResourceManager.GetString("с_учтом_регистра", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Слово целиком.
        /// </summary>
        internal static string слово_целиком {
            get {
                return ResourceManager.GetString("слово_целиком", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Совпадений не найдено..
        /// </summary>
        internal static string совпадений_не_найдено {
            get {
                return ResourceManager.GetString("совпадений_не_найдено", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Совпадений не найдено.
        /// </summary>
        internal static string совпадений_не_найдено_ {
            get {
                return ResourceManager.GetString("совпадений_не_найдено_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создать новый проект.
        /// </summary>
        internal static string создать_новый_проект {
            get {
                return ResourceManager.GetString("создать_новый_проект", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сообщение.
        /// </summary>
        internal static string сообщение {
            get {
                return ResourceManager.GetString("сообщение", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить.
        /// </summary>
        internal static string сохранить {
            get {
                return ResourceManager.GetString("сохранить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить все.
        /// </summary>
        internal static string сохранить_вс {
            get {
                return ResourceManager.GetString("сохранить_вс", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить изменения в {tabTitle}?.
        /// </summary>
        internal static string сохранить_изменения_в_tabtitle {
            get {
                return ResourceManager.GetString("сохранить_изменения_в_tabtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить изменения следующих элементов?.
        /// </summary>
        internal static string сохранить_изменения_следующих_эле {
            get {
                return ResourceManager.GetString("сохранить_изменения_следующих_эле", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить как....
        /// </summary>
        internal static string сохранить_как {
            get {
                return ResourceManager.GetString("сохранить_как", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить.
        /// </summary>
        internal static string сохранитьa402f4a9_9cde_42d6_a765_ddc987b3c098 {
            get {
                return ResourceManager.GetString("сохранитьa402f4a9_9cde_42d6_a765_ddc987b3c098", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Список вкладок.
        /// </summary>
        internal static string список_вкладок {
            get {
                return ResourceManager.GetString("список_вкладок", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Такой проект уже существует.
        /// </summary>
        internal static string такой_проект_уже_существует {
            get {
                return ResourceManager.GetString("такой_проект_уже_существует", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текст.
        /// </summary>
        internal static string текст {
            get {
                return ResourceManager.GetString("текст", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущий документ.
        /// </summary>
        internal static string текущий_документ {
            get {
                return ResourceManager.GetString("текущий_документ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип проекта:.
        /// </summary>
        internal static string тип_проекта {
            get {
                return ResourceManager.GetString("тип_проекта", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Увеличить отступ.
        /// </summary>
        internal static string увеличить_отступ {
            get {
                return ResourceManager.GetString("увеличить_отступ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить.
        /// </summary>
        internal static string удалить {
            get {
                return ResourceManager.GetString("удалить", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уменьшить отступ.
        /// </summary>
        internal static string уменьшить_отступ {
            get {
                return ResourceManager.GetString("уменьшить_отступ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл для импорта:.
        /// </summary>
        internal static string файл_для_импорта {
            get {
                return ResourceManager.GetString("файл_для_импорта", resourceCulture);
            }
        }
    }
}
