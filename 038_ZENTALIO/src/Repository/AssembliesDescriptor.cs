/*
 * Builds a fixed, in-memory catalogue of add-in module assemblies and exposes it through
 * IAssembliesDescriptor. The constructor calls getDescriptor once. getDescriptor creates a single
 * category with createCategory, fills it through a long run of addChild calls, sorts its children
 * and wraps it in a RepositoryItems list. Each addChild call goes through createAssembly, which
 * copies its arguments into a new AssemblyItem and gives it a role. No file or network access is
 * involved: every name, assembly file, description and url is a string literal in getDescriptor.
 */
using ZENTALIO.Core.Project;
using System.Reflection;

namespace ZENTALIO.Repository
{
    public class AssembliesDescriptor: IAssembliesDescriptor
    {
        /// <summary>
        /// Assigned once in the constructor and not reassigned anywhere in this class. Items
        /// returns this same object on every read rather than building a new catalogue.
        /// </summary>
        RepositoryItems items;

        /// <summary>
        /// Each instance builds its own catalogue, so two descriptors hold separate RepositoryItems
        /// objects with equal contents.
        /// </summary>
        public AssembliesDescriptor()
        {
            // The whole catalogue is built eagerly here, so construction costs one pass over every
            // entry. Because getDescriptor always returns a new object, Items is never null once
            // the constructor has finished.
            items = getDescriptor();
        }

        /// <summary>
        /// Hands out the concrete RepositoryItems typed as its interface, so callers reach the
        /// entries only through IRepositoryItems members.
        /// </summary>
        public IRepositoryItems Items { get { return items; } }

        /// <summary>
        /// Copies the name and both image indexes onto a new CategoryItem. The expanded-state index
        /// is stored separately from the plain one, so the two may differ.
        /// </summary>
        private CategoryItem createCategory(string name, int imageIndex, int expandImageIndex)
        {
            CategoryItem result = new CategoryItem();
            result.Name = name;
            result.ImageIndex = imageIndex;
            result.ExpandedImageIndex = expandImageIndex;
            return result;
        }

        /// <summary>
        /// Shorthand that passes -1 for both image indexes. getDescriptor uses only this overload,
        /// so the three-argument version is reached only through here.
        /// </summary>
        private CategoryItem createCategory(string name)
        {
            return createCategory(name, -1, -1);
        }

        /// <summary>
        /// Central factory for catalogue entries; the role is a parameter here even though addChild
        /// always passes ModuleRoleEnum.ActionFactory.
        /// </summary>
        private AssemblyItem createAssembly(ModuleRoleEnum role, string name, string assemblyName, string description, string url, bool isSelectable)
        {
            // Every field is filled straight from the arguments with no validation. For example,
            // an empty url string such as the ones several catalogue entries pass is stored as an
            // empty string, not replaced or rejected.
            AssemblyItem result = new AssemblyItem();
            result.Role = role;
            result.Name = name;
            result.AssemblyName = assemblyName;
            result.Description = description;
            result.Url = url;
            result.IsSelectable = isSelectable;
            return result;
        }

        /// <summary>
        /// Creates one assembly entry and appends it to the parent's children. It does not check
        /// for an existing entry with the same name or assembly file, so calling it twice with
        /// identical arguments adds two entries.
        /// </summary>
        private void addChild(CategoryItem parent, string name, string assemblyName, string description, string url, bool isSelectable)
        {
            AssemblyItem child = createAssembly(ModuleRoleEnum.ActionFactory, name, assemblyName, description, url, isSelectable);
            // Appending puts entries in call order; the sort in getDescriptor later decides their
            // final order.
            parent.Childs.Add(child);
        }

        /// <summary>
        /// Overload used by most entries; it fixes isSelectable to true. The few entries that pass
        /// false call the six-argument form directly.
        /// </summary>
        private void addChild(CategoryItem parent, string name, string assemblyName, string description, string url)
        {
            addChild(parent, name, assemblyName, description, url,true);
        }

        /// <summary>
        /// Assembles the complete catalogue: one category, its assembly entries, a sort over them,
        /// and a RepositoryItems wrapper holding that one category. To add a module, add an
        /// addChild call here. Pass the display name first, then the assembly file name, a
        /// description and a url, which may be empty. Pass false as a sixth argument only if the
        /// entry should be stored as not selectable.
        /// </summary>
        private RepositoryItems getDescriptor()
        {
            RepositoryItems result = new RepositoryItems();

            // The category name is read from the project's resource strings, so it can follow the
            // resources' culture. The entry names and descriptions below are fixed literals and do
            // not.
            CategoryItem common = createCategory(ZENTALIO.Properties.Resources.AssembliesDescriptor_Common);

            // Each call supplies, in order, the visible name, the assembly file name, a
            // description and a url. The position of a call in this list does not fix the entry's
            // final position, because of the sort that follows.
            addChild(common, "Default", "ZENTALIO.AddIn.Default.dll", "Default Action module", "http://www.contest-tool.example");
            addChild(common, "Весенний Полярный спринт", "ZENTALIO.AddIn.PolarSprint.dll", "Ежегодные соревнования Международного клуба радистов-полярников МРК АРКТИКА", "http://www.qrz.ru/contest/detail/351.html");
            addChild(common, "Кубок Арктики", "ZENTALIO.AddIn.ArcticCup.dll", "Ежегодные соревнования Международного клуба радистов-полярников МРК АРКТИКА", "http://www.qrz.ru/contest/detail/242.html");
            addChild(common, "Кубок Арктики (Digital)", "ZENTALIO.AddIn.ArcticCupDigital.dll", "Соревнования проводятся: Радиоклуб \"Арктика\" Россия", "http://www.qrz.ru/contest/detail/248.html");
            addChild(common, "ARCK: Поёт Морзянка", "ZENTALIO.AddIn.ArckPm.dll", "Соревнования проводятся организацией РО СРР по Забайкальскому краю и Радиоклубом Кристалл (ARCK), Россия, Забайкальский край", "http://www.qrz.ru/contest/detail/235.html");
            addChild(common, "ARCK: Мемориал Льва Крышина UA0QO", "ZENTALIO.AddIn.ArckLk.dll", "Соревнования проводятся организацией РО СРР по Забайкальскому краю и Радиоклубом Кристалл (ARCK), Россия, Забайкальский край", "http://www.qrz.ru/contest/detail/396.html");
            addChild(common, "ARCK: Союз Клубов", "ZENTALIO.AddIn.ArckSk.dll", "Учредитель: РО СРР по забайкальскому краю и Радиоклуб Кристалл (ARCK). Россия, Читинская область", "http://www.qrz.ru/contest/detail/76.html");
            // Entries may share a url and description with another entry; addChild keeps both,
            // since only the stored values matter and no uniqueness is enforced.
            addChild(common, "ARCK: Союз Клубов 2011", "ZENTALIO.AddIn.PelroLio.dll", "Учредитель: РО СРР по забайкальскому краю и Радиоклуб Кристалл (ARCK). Россия, Читинская область", "http://www.qrz.ru/contest/detail/76.html");
            addChild(common, "ARCK: Открытый Чемпионат R0", "ZENTALIO.AddIn.ArckR0.dll", "Соревнования проводятся организацией: Радиоклуб Кристалл (ARCK), Россия, Забайкальский край", "http://www.qrz.ru/contest/detail/375.html");
            addChild(common, "ARCK: Чемпионат ВС и ДВ", "ZENTALIO.AddIn.ArckFEChamp.dll", "Чемпионат Восточной Сибири и Дальнего Востока. Радиоклуб Кристалл (ARCK), Россия, Забайкальский край", "http://www.qrz.ru/contest/detail/268.html");
            addChild(common, "ARCK Contest", "ZENTALIO.AddIn.ARCKContest.dll", "Учредитель: РО СРР по забайкальскому краю и спортивный радиоклуб Кристалл (ARCK). Россия, Читинская область.", "http://www.qrz.ru/contest/detail/396.html");
            addChild(common, "OBVETIA OPEN CONTEST", "ZENTALIO.AddIn.OBVETIA.dll", "Соревнования проводятся организацией OBVETIA (Россия, Ленинградская обл.)", "http://www.qrz.ru/contest/detail/245.html");
            addChild(common, "Black Sea Cup International", "ZENTALIO.AddIn.BSCI.dll", "Соревнования проводятся организацией BSCC (Black Sea Contest Club) Украина", "http://www.bscc.in/index/0-17");
            addChild(common, "CQ-VRN.RU 2011", "ZENTALIO.AddIn.CQVRN11.dll", "Соревнования на призы портала CQ-VRN.RU. Россия, Воронежская область", "http://www.qrz.ru/contest/detail/251.html");
            addChild(common, "Молодежные соревнования 'Звёзды Кубани'", "ZENTALIO.AddIn.StarsOfKuban.dll", "Молодежные соревнования 'Звёзды Кубани'. Россия, Краснодарский край.", "http://www.kmrk.cqham.ru");
            addChild(common, "Есенинская Русь", "ZENTALIO.AddIn.EseninRus.dll", "Соревнования проводят: Рязанское РО СРР и Рязанский областной совет ДОСААФ. Россия, Рязанская область", "http://www.qrz.ru/contest/detail/259.html");
            addChild(common, "Идёт охота на Волков", "ZENTALIO.AddIn.WolfHunting.dll", "Соревнования проводит радиоклуб 'Квант', Россия, Тамбовская область", "http://qrz.ru/contest/detail/97.html");
            // A separate assembly file gets a separate entry even when the display name differs
            // from another only by a year suffix.
            addChild(common, "Идёт охота на Волков 2013", "ZENTALIO.AddIn.WolfHunting13.dll", "Соревнования проводит радиоклуб 'Квант', Россия, Тамбовская область", "http://qrz.ru/contest/detail/97.html");
            addChild(common, "Кубок Кривбасса", "ZENTALIO.AddIn.KrivbassCup.dll", "Соревнования проводятся организацией: Криворожское региональное отделение ЛРУ, Украина", "http://www.qrz.ru/contest/detail/167.html");
            addChild(common, "Кубок СРР по цифровым видам связи 2009", "ZENTALIO.AddIn.RTTYCup.dll", "Кубок Российской Федерации по радиосвязи на коротких волнах цифровыми видами связи. Проводится Союзом Радиолюбителей России.", "http://www.qrz.ru/contest/detail/86.html");
            addChild(common, "Кубок СРР по цифровым видам связи 2010", "ZENTALIO.AddIn.RTTYCup10.dll", "Кубок СРР по цифровым видам связи. Проводится Союзом Радиолюбителей России.", "http://www.qrz.ru/contest/detail/86.html");
            addChild(common, "Кубок Ставропольского края", "ZENTALIO.AddIn.StavropolCup.dll", "Соревнования по радиосвязи на коротких волнах КУБОК СТАВРОПОЛЬСКОГО КРАЯ", "http://www.qrz.ru/contest/detail/137.html");
            addChild(common, "Кубок Нижегородской Радио Лаборатории", "ZENTALIO.AddIn.TalneTro.dll", "Соревнования проводятся Нижегородским обществом радиолюбителей. Россия, Нижегородская область", "http://www.qrz.ru/contest/detail/269.html");
            addChild(common, "Куликово Поле 2011", "ZENTALIO.AddIn.KPC.dll", "Соревнования проводит Ефремовский радиоклуб ЭФИР", "http://www.tularadio.ru/?pg=content/kpc-rule");
            // An empty url is accepted and stored as an empty string, not null; the same holds for
            // the other entries that pass an empty url.
            addChild(common, "Хабаровск ОЧ на УКВ", "ZENTALIO.AddIn.KhabarovskOpenChamp.dll", "Открытый Чемпионат Хабаровска на УКВ", "");
            addChild(common, "Хабаровск УКВ Новый Год 2011", "ZENTALIO.AddIn.KhabarovskNY11.dll", "Соревнования по радиосвязи Хабаровск УКВ Новый Год 2011", "");
            addChild(common, "Очный юношеский контест 2011", "ZENTALIO.AddIn.JRInternal.dll", "Очный юношеский контест", "");
            // Passing false stores IsSelectable = false for this entry. It is the first of three
            // calls in this list that use the six-argument overload with false.
            addChild(common, "Партизанский радист 2009", "ZENTALIO.AddIn.PartisanRadioFan.dll", "Открытый Чемпионат Брянской области по радиосвязи на КВ телефоном и телеграфом", "http://www.qrz.ru/contest/detail/221.html",false);
            addChild(common, "Партизанский радист 2010", "ZENTALIO.AddIn.PartisanRadio10.dll", "Соревнования проводятся организацией РО СРР Брянской области (Россия)", "http://www.qrz.ru/contest/detail/221.html");
            addChild(common, "Партизанский радист", "ZENTALIO.AddIn.PartisanRadio11.dll", "Соревнования проводятся организацией РО СРР Брянской области (Россия)", "http://www.qrz.ru/contest/detail/221.html");
            addChild(common, "Первый Салют", "ZENTALIO.AddIn.FirstSalute.dll", "Соревнования по радиосвязи на КВ Орловской области", "http://www.qrz.ru/contest/detail/105.html");
            addChild(common, "Первый Салют 2010", "ZENTALIO.AddIn.FirstSalute10.dll", "Соревнования по радиосвязи на КВ Орловской области", "http://www.r3e.my1.ru");
            addChild(common, "Полевой день Спасск", "ZENTALIO.AddIn.FieldDaySpassk.dll", "Открытое первенство Спасского городского округа по радиосвязи на УКВ 'Полевой день'", "");
            addChild(common, "Полярный радист", "ZENTALIO.AddIn.FenvaNor.dll", "Ежегодные соревнования Международного клуба радистов-полярников МРК АРКТИКА", "http://www.qrz.ru/contest/detail/243.html");
            addChild(common, "Минитест DIGI на 28Мгц", "ZENTALIO.AddIn.CQMRKDigi28MHz.dll", "Соревнования проводятся Московским радиоклубом. Россия, Москва", "http://cqmrk.ru/");
            addChild(common, "СРВС: В честь Дня защитника Отечества", "ZENTALIO.AddIn.GarriLio.dll", "Минисоревнования в честь Дня защитника Отечества. Союз радиолюбителей Вооруженных Сил, Россия.", "http://www.qrz.ru/contest/detail/87.html");
            addChild(common, "ФГУП РЧЦ", "ZENTALIO.AddIn.SyvaVia.dll", "Открытые соревнования по радиосвязи на КВ на призы филиала ФГУП РЧЦ по Брянской области", "");
            addChild(common, "Чемпионат Москвы по радиосвязи на коротких волнах", "ZENTALIO.AddIn.MoscowChamp.dll", "Чемпионат Москвы по радиосвязи на коротких волнах", "http://www.r3a.su");
            addChild(common, "Чемпионат Москвы по радиосвязи на КВ 2012", "ZENTALIO.AddIn.MoscowChamp12.dll", "Чемпионат Москвы по радиосвязи на коротких волнах 2012", "http://qrz.ru/contest/detail/291.html");
            addChild(common, "Чемпионат Ставропольского края", "ZENTALIO.AddIn.StavropolChamp.dll", "Открытый Чемпионат Ставропольского края по радиосвязи на КВ", "http://www.qrz.ru/contest/detail/113.html");
            addChild(common, "Чемпионат Татарстана", "ZENTALIO.AddIn.TatarstanChamp.dll", "КВ Чемпионат Республики Татарстан", "http://www.qrz.ru/contest/detail/165.html");
            addChild(common, "Школа чемпионов 3Y", "ZENTALIO.AddIn.ChampSchool.dll", "Школа чемпионов (Брянск 3Y)", "http://www.qrz.ru/contest/detail/190.html");
            addChild(common, "Школа чемпионов 3E", "ZENTALIO.AddIn.ChampSchool3E.dll", "Школа чемпионов (Орёл 3E)", "http://www.qrz.ru/contest/detail/190.html");
            addChild(common, "Школа чемпионов 2011", "ZENTALIO.AddIn.ChampSchool11.dll", "Чемпионат Центрального федерального округа (ЦФО) РФ по радиосвязи на коротких волнах (Неофициальный)", "http://www.qrz.ru/contest/detail/190.html");
            addChild(common, "Школа чемпионов 2012", "ZENTALIO.AddIn.ChampSchool12.dll", "Чемпионат Центрального федерального округа (ЦФО) РФ по радиосвязи на коротких волнах (Неофициальный)", "http://www.qrz.ru/contest/detail/190.html");
            addChild(common, "Georgia Contest", "ZENTALIO.AddIn.GeorgiaContest.dll", "Соревнования проводятся национальной радиолюбительской Лигой Грузии", "http://www.qrz.ru/contest/detail/139.html");
            // Second entry stored with IsSelectable = false through the explicit six-argument
            // call.
            addChild(common, "Komi-Ruhrgebiet QSO Party", "ZENTALIO.AddIn.KomiRuhrgebiet.dll", "Соревнования проводятся: Дистрикт 'Рурская область' DARC, РО СРР по Республике Коми. Россия, Коми.", "http://www.qrz.ru/contest/detail/181.html",false);
            addChild(common, "A1A CW Contest", "ZENTALIO.AddIn.A1A.dll", "A1A CW Contest Club, Spain", "http://a1aclub.blogspot.com/");
            addChild(common, "Mongolian DX Contest", "ZENTALIO.AddIn.JTDX.dll", "The Mongolian Amateur Radio Society (MARS) promotes and organizes the Mongolian DX Contest", "http://www.qrz.ru/contest/detail/103.html");
            addChild(common, "Mongolian RTTY DX Contest", "ZENTALIO.AddIn.JTDXRTTY.dll", "The Mongolian Amateur Radio Society (MARS) promotes and organizes the Mongolian RTTY DX Contest", "http://www.qrz.ru/contest/detail/247.html");
            addChild(common, "EPC Russia DX Contest", "ZENTALIO.AddIn.SELMEZO.dll", "Соревнования проводятся организацией Российская секция Европейского PSK Клуба", "http://www.qrz.ru/contest/detail/94.html");
            addChild(common, "EPC Russia DX Contest 2010", "ZENTALIO.AddIn.WELSAVO.dll", "Соревнования проводятся организацией Российская секция Европейского PSK Клуба", "http://www.qrz.ru/contest/detail/94.html");
            addChild(common, "EPC Russia DX Contest 2012", "ZENTALIO.AddIn.EVDAVIA.dll", "Соревнования проводятся организацией Российская секция Европейского PSK Клуба", "http://www.qrz.ru/contest/detail/94.html");
            addChild(common, "EPC PSK63 QSO Party", "ZENTALIO.AddIn.SelmeRio.dll", "European PSK Club. Scotland.", "http://qrz.ru/contest/detail/125.html");
            addChild(common, "EPC WW DX Contest", "ZENTALIO.AddIn.EPCWWDX.dll", "European PSK Club. Russia.", "http://www.epcwwdx.srars.org");
            addChild(common, "EPC Russia CIS DX PSK63", "ZENTALIO.AddIn.EPCCISDXPSK63.dll", "Международные соревнования CIS DX PSK63 Contest. Российская секция Европейского PSK Клуба.", "http://www.epc-ru.ru");
            addChild(common, "LZ DX Contest", "ZENTALIO.AddIn.LZDXContest.dll", "Organised by Bulgarian Federation of Radio Amateurs", "http://lzdx.bfra.org/");
            addChild(common, "LZ Contest QRP Uzana", "ZENTALIO.AddIn.TormeTra.dll", "Състезанието се провежда в рамките на Националната екоинициатива 'Узана 2010'", "");
            addChild(common, "LZ TRC Contest", "ZENTALIO.AddIn.LZTRCContest.dll", "Organised by TRC Headquarters - Bulgaria", "");
            addChild(common, "RCC CUP 2011", "ZENTALIO.AddIn.RCCCup.dll", "Фирменный Контест RCC", "http://www.contest.ru/test.htm");
            addChild(common, "RCC CUP 2012", "ZENTALIO.AddIn.RCCCup12.dll", "Фирменный Контест RCC (положение 2012)", "http://www.contest.ru/test.htm");
            addChild(common, "RCWC 4 сезона", "ZENTALIO.AddIn.CyraVo.dll", "Соревнование проводит Российский клуб радиотелеграфистов Russian CW Club", "http://www.qrz.ru/contest/detail/276.html");
            addChild(common, "RDA Contest", "ZENTALIO.AddIn.RDA.dll", "Соревнования проводятся TAG (Tambov Award Group)", "http://www.qrz.ru/contest/detail/386.html");
            addChild(common, "Russian WW PSK Contest", "ZENTALIO.AddIn.RussianWWPSKContest.dll", "Соревнования проводятся Московским SSTV клубом MsstvS, Россия.", "http://www.qrz.ru/contest/detail/384.html");
            addChild(common, "TAC (Top of operators Activity Contest)", "ZENTALIO.AddIn.TAC.dll", "Organizer: PRO-CW-CLUB, ROMANIA", "http://www.qrz.ru/contest/detail/35.html");
            addChild(common, "Первенство Костромской области", "ZENTALIO.AddIn.R3NOpenTest.dll", "Открытое первенство Костромской области по связи на КВ посвящённое памяти адмирала Невельского Г.И. (РО СРР и ФРС Костромской обл.)", "http://www.qrz.ru/contest/detail/402.html");
            addChild(common, "Первенство Тульской области на КВ", "ZENTALIO.AddIn.R3PChamp11.dll", "Открытое первенство Тульской области по радиосвязи на КВ (РО СРР - Тульский областной радиоклуб)", "http://www.qrz.ru/contest/detail/214.html");
            addChild(common, "Первенство Пензенской области", "ZENTALIO.AddIn.R4FOpenTest.dll", "Открытое первенство Пензенской области (РО СРР по Пензенской области).", "http://qrz.ru/contest/detail/128.html");
            addChild(common, "Первенство Пензенской области 2011", "ZENTALIO.AddIn.R4FOpenChamp11.dll", "Открытое первенство Пензенской области (РО СРР по Пензенской области).", "http://qrz.ru/contest/detail/128.html");
            addChild(common, "Чемпионат Астраханской области по радиосвязи на КВ", "ZENTALIO.AddIn.ZALLERELChamp12.dll", "Открытый Чемпионат Астраханской области по радиосвязи на КВ (Министерство спорта и туризма, Региональное отделение 'ДОСААФ России' Астраханской области, Региональное отделение СРР по Астраханской области)", "http://astrakhanradio.jimdo.com");
            addChild(common, "АМУР", "ZENTALIO.AddIn.TELTARIO.dll", "Соревнования проводятся организацией Благовещенская ОТШ РОСТО, Совет Амурского РО СРР и СТРК АМУР, Россия, Амурская обл.", "http://www.qrz.ru/contest/detail/257.html");
            addChild(common, "Первенство Хабаровского края", "ZENTALIO.AddIn.TeltarioChamp.dll", "Соревнования организуются и проводятся Хабаровской РТШ РОСТО совместно с Советом Хабаровского краевого радиоклуба.", "http://www.qrz.ru/contest/detail/106.html");
            addChild(common, "UN DX Contest", "ZENTALIO.AddIn.UNDXContest.dll", "Открытый Чемпионат Казахстана по радиосвязи на КВ", "http://www.qrz.ru/contest/detail/13.html");
            addChild(common, "Мемориал памяти Савенкова А.Я. (SOLNEDEX)", "ZENTALIO.AddIn.SOLNEDEX.dll", "Учредитель соревнований: Донецкое областное отделение Лиги радиолюбителей Украины ДОО ЛРУ контест клуб 'Донбасс' (Donbass Contest Club) DCC.", "memorial-contest@mail.example");
            addChild(common, "Кубок Украины LP CW", "ZENTALIO.AddIn.URCupLPCW.dll", "Учредитель соревнований: Лига Радиолюбителей Украины (ЛРУ); организатор: КВ-комитет ЛРУ.", "http://hfdx.at.ua");
            // Third entry stored with IsSelectable = false; every other call here goes through the
            // overload that stores true.
            addChild(common, "Ukrainian DX Contest", "ZENTALIO.AddIn.URDXContest.dll", "Соревнования проводятся: Украинский контест клуб UCC, Лига радиолюбителей Украины UARL.", "http://qrz.ru/contest/detail.phtml?id=8",false);
            addChild(common, "Volga Open (Intern)", "ZENTALIO.AddIn.VolgaOpen.dll", "Открытый чемпионат Поволжья по радиосвязи на КВ (Очники)", "http://qrz.ru/contest/detail/43.html");
            addChild(common, "Volga Open (Extern)", "ZENTALIO.AddIn.VolgaOpenExtern.dll", "Открытый чемпионат Поволжья по радиосвязи на КВ (Заочники)", "http://qrz.ru/contest/detail/43.html");
            addChild(common, "YO International PSK31 Contest", "ZENTALIO.AddIn.YOPSKContest.dll", "Organizator: YO5CRQ, & Sport Club of Baia Mare city, Radio section – YO5KAD", "http://www.psk-organizer.example");
            addChild(common, "QUAVINOR Contest", "ZENTALIO.AddIn.QUAVINOR.dll", "Соревнования проводятся социальной сетью для радиолюбителей QUAVINOR.RU, Россия, Ростовская область", "http://www.qrz.ru/contest/detail/295.html");
            addChild(common, "Наурыз 2012", "ZENTALIO.AddIn.Nauryz.dll", "Первенство Республики Казахстан", "http://kw.cqun.kz/");
            addChild(common, "Чемпионат Донецкой области 2012", "ZENTALIO.AddIn.DOChamp.dll", "Открытый Чемпионат Донецкой области по радиосвязи на КВ", "");
            addChild(common, "R0J-80MINI", "ZENTALIO.AddIn.DRADAVO.dll", "Открытые соревнования Амурской области по радиосвязи на коротких волнах, посвященные ДНЮ ЗАЩИТНИКА ОТЕЧЕСТВА (R0J-80MINI).", "http://cqamur.ru/");
            addChild(common, "R0J-VHF-UHF", "ZENTALIO.AddIn.R0JVHFUHF.dll", "Открытые соревнования Амурской области по радиосвязи на ультракоротких волнах", "http://cqamur.ru/");
            addChild(common, "EU PSK DX Contest", "ZENTALIO.AddIn.EUPSKDXContest.dll", "EU PSK DX Contest", "http://www.epc-ru.ru");
            addChild(common, "Кубок АТАМАН", "ZENTALIO.AddIn.AtamanCup.dll", "Соревнования проводятся организацией ВОО СРР, Волгоградский областной радиоклуб ИМПУЛЬС, Ассоциация радиолюбителей Донских казаков ДОН, Правление Всевеликого Войска Донского, Волгоградский городской Совет ДОСААФ Россия, Волгоградская область.", "http://qrz.ru/contest/detail.phtml?id=131");
            addChild(common, "VHF QRZ.KZ", "ZENTALIO.AddIn.VHFDravoFen.dll", "УКВ соревнования, посвященные Дню Радио и Дню Победы.Соревнование проводит Алматинский городской спортивно-технический клуб республиканскогообщественного объединения 'Отан' и Алматинская Радиолюбительская Лига.", "http://qrz.kz/");
            addChild(common, "Соревнования ко дню рыбака", "ZENTALIO.AddIn.ZenbeDor.dll", "Открытый Чемпионат Астраханской области по радиосвязи на УКВ, посвященный Дню Рыбака и 65-летию радиоклуба.", "");
            addChild(common, "Мемориал Ю.В.Фогеля", "ZENTALIO.AddIn.Jaldavan.dll", "Кубок Республики Башкортостан. Соревнования проводятся организацией РО СРР по РБ. Россия, Башкортостан.", "http://www.qrz.ru/contest/detail/41.html");
            addChild(common, "Мемориал Г.В.Нехорошева", "ZENTALIO.AddIn.Teldevia.dll", "Кубок Республики Башкортостан. Соревнования проводятся организацией РО СРР по РБ. Россия, Башкортостан.", "http://www.qrz.ru/contest/detail/39.html");
            addChild(common, "UK DX BPSK63 Contest", "ZENTALIO.AddIn.UKDXBPSK63.dll", "UK DX BPSK63 Contest", "http://www.epc-ru.ru");
            addChild(common, "ОЗЧУ КВ CW", "ZENTALIO.AddIn.OZChUA.dll", "Лично-командный очно-заочный Чемпионат  Украины по радиосвязи на коротких волнах телеграфом", "http://www.darc.de/referate/dx/contest/fd/en/rules/");
            addChild(common, "Кубок России на КВ SSB", "ZENTALIO.AddIn.RussiaCup.dll", "Кубок России на КВ. Соревнования проводит Союз Радиолюбителей России.", "http://www.qrz.ru/contest/detail/24.html");
            addChild(common, "Кубок России на КВ CW", "ZENTALIO.AddIn.RussiaCupCW.dll", "Кубок России на КВ. Соревнования проводит Союз Радиолюбителей России.", "http://www.qrz.ru/contest/detail/27.html");
            addChild(common, "URDXX VHF CUP", "ZENTALIO.AddIn.URDXX.dll", "Кубок ЛР по радиосвязи на УКВ.", "");
            addChild(common, "Чемпионат Азиатской части РФ", "ZENTALIO.AddIn.RUAsiaChamp.dll", "Соревнования проводит Совет Сибирских Федераций радиоспорта, Россия, Новосибирская область.", "http://www.qrz.ru/contest/detail/64.html");
            addChild(common, "Зимний URDA Contest", "ZENTALIO.AddIn.URDAContest.dll", "Соревнования проводит Национальная дипломная программа ЛРУ URDA, Украинская газета 'Радиоинформ', Украинский радиопортал.", "http://www.qrz.ru/contest/detail/306.html");
            addChild(common, "Triathlon DX Contest", "ZENTALIO.AddIn.TriathlonDXContest.dll", "Triathlon Greek Contest", "http://triathlon-dx-contest.gr");
            addChild(common, "YL-ARCK-YL", "ZENTALIO.AddIn.QUALENOR.dll", "Соревнования проводит РО СРР по Забайкальскому краю и Радиоклуб Кристалл (ARCK)", "http://www.arck.babyhost.ru");
            addChild(common, "Nauryz DX Contest", "ZENTALIO.AddIn.NauryzDXContest.dll", "Организован Ассоциацией Радиолюбительских Служб Казахстана (АРСК)", "");
            addChild(common, "Чемпионат Татарстана 2013", "ZENTALIO.AddIn.TatarstanChamp13.dll", "КВ Чемпионат Республики Татарстан", "http://www.qrz.ru/contest/detail/165.html");
            addChild(common, "Кубок Алатау", "ZENTALIO.AddIn.RenmeZo.dll", "Проводит Алматинский спортивно-технический клуб 'Отан' и молодежное общественное объединение 'Алматинская Радиолюбительская Лига'. Казахстан.", "http://qrz.kz");
            addChild(common, "Военный радист 2013", "ZENTALIO.AddIn.MilitaryRadioContest.dll", "Краевое первенство среди школьников по радиосвязи 'Военный радист', посвящённое Дню Победы.", "");
            addChild(common, "R0L Кубок ФГУП РЧЦ ДФО", "ZENTALIO.AddIn.ZalteTix.dll", "Открытый чемпионат Приморского края по спортивной радиосвязи на КВ на Кубок ФГУП РЧЦ ДФО.", "");
            addChild(common, "R0L Чемпионат на призы ФГУП РЧЦ ДФО (PH)", "ZENTALIO.AddIn.NordeZa.dll", "Открытый чемпионат Приморского края по радиосвязи на коротких волнах телефоном на призы ФГУП РЧЦ ДФО.", "");
            addChild(common, "R0L Полевой день", "ZENTALIO.AddIn.R0LFieldDay.dll", "Открытый чемпионат Приморского края по спортивной радиосвязи на УКВ 'Полевой день'.", "");
            addChild(common, "Очный чемпионат Приволжского ФО РФ", "ZENTALIO.AddIn.PFOFieldDay.dll", "Очный чемпионат Приволжского Федерального Округа РФ по радиосвязи на КВ телеграфом.", "http://rk4yyy.ru");
            addChild(common, "Очный чемпионат России по связи на КВ", "ZENTALIO.AddIn.RUChampInt.dll", "Очный чемпионат России по связи на КВ.", "http://www.srr.ru");
            addChild(common, "Всероссийские соревнования по радиосвязи на КВ", "ZENTALIO.AddIn.RUChampExt.dll", "Всероссийские соревнования по радиосвязи на КВ.", "http://www.srr.ru");
            addChild(common, "Чемпионат Смоленскокй области по радиосвязи на КВ", "ZENTALIO.AddIn.R3LChamp.dll", "Чемпионат Смоленскокй области по радиосвязи на КВ.", "");

            // Reorders the children in place using the comparison their element type provides.
            // Nothing in this class defines that comparison, so the resulting order depends on how
            // the item type compares itself, not on the call order above.
            common.Childs.Sort();

            // Only this one category is added, so the returned list holds exactly one top-level
            // item with all assembly entries beneath it.
            result.Add(common);

            return result;
        }


    }
}
