/*
 * Seeds a database with the rows the application expects before first use. CreateInitialData first
 * updates the schema for the persistent classes in the assembly that holds PersistentObject. It
 * then counts the rows already present in all mapped tables, and adds a DbSystem, administrator
 * DbUser, DbNotice, DbSettings and DbService row for each of those types that has none yet. The
 * default time card, sorters and preset spreadsheets are created only when that count was zero, so
 * a database that already held data keeps its own reports. Each Create method checks for existing
 * rows of its type first, so running it again adds nothing.
 */
using System;
using System.Linq;
using IxdaTor.Util;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core {
    public static class DatabaseFormat {
        /// <summary>
        /// Written as the Version of the DbSystem row when CreateInitialData has to create one.
        /// </summary>
        public const int ExpectedVersion = 28;

        public const int IDSingle = 1;

        /// <summary>
        /// Throws ArgumentNullException for a null session. The order of steps matters: the schema
        /// update has to run before any Count or Any query touches the tables, and the row count
        /// has to be taken before any insert below. The createSorters flag only has an effect on a
        /// database whose count was zero.
        /// </summary>
        public static void CreateInitialData(Session session, bool createSorters) {
            if (session == null) {
                throw new ArgumentNullException("session");
            }
            // Refresh all table schemas.
            session.UpdateSchema(typeof(PersistentObject).Assembly);
            // Adds up Session.Count over every mapped class that has a table, skipping
            // XPObjectType, so XPO's own type registry does not make a new database look used. For
            // example, a brand-new database gives 0, while one holding a single DbCompany gives 1,
            // and then the default time card and spreadsheets are not created. Moving this line
            // below the inserts would make the count nonzero every time.
            int amount = (from o in session.Dictionary.Classes.Cast<DevExpress.Xpo.Metadata.XPClassInfo>() where o.Table != null && o.ClassType != typeof(XPObjectType) select session.Count(o.ClassType)).Sum();
            // A new DbSystem row gets a fresh random GUID, the product id and ExpectedVersion. An
            // existing row is left as it is, including its version.
            if (!session.Any<DbSystem>()) {
                new DbSystem(session) {
                    ApplicationID = Product.ProductId,
                    GUID            = Guid.NewGuid(),
                    LastKnownMobilePassword = String.Empty,
                    Version                 = DatabaseFormat.ExpectedVersion
                }.Store();
            }
            // When no user exists, an administrator with an empty password is created, so the
            // first login uses the administrator name with no password.
            if (!session.Any<DbUser>()) {
                new DbUser(session)
                {
                    IsAdministrator = true,
                    Name            = LocalBase.AdministratorName,
                    Password        = string.Empty
                }.Store();
            }
            if (!session.Any<DbNotice>()) {
                new DbNotice(session).Store();
            }
            // Stays null when a DbSettings row already existed. In that case the default time card
            // below is still stored but is not linked to any settings.
            DbSettings settings = null;
            if (!session.Any<DbSettings>()) {
                settings = new DbSettings(session) {
                    MobileMode = SettingsMobileModes.Demo
                };
                settings.Store();
            }
            // Runs for every database, empty or not, and adds the service row only if it is
            // missing.
            CreateServiceSettings(session);
            // amount was counted before the base rows above were inserted, so only a database that
            // started empty takes this branch.
            if (amount == 0) {
                if (!session.Any<DbTimeCard>()) {
                    var report = new DbTimeCard(session) {
                        Name = Local.GetString("Reporte general de asistencia")
                    };
                    report.Store();
                    // The report is stored first and then assigned, and the settings are saved
                    // again so the link is written.
                    if (settings != null) {
                        settings.TimeClockTimeCard = report;
                        settings.Save();
                    }
                }
                // The sorter defaults can be turned off by the caller. Spreadsheets are always
                // created on an empty database unless some already exist.
                if (createSorters) { CreateSorters(session); }
                CreateSpreadsheets(session);
            }
        }

        /// <summary>
        /// Public so it can be called on its own. If no DbService row exists, it adds one whose
        /// StandaloneTimeClockImportHours list starts empty.
        /// </summary>
        public static void CreateServiceSettings(Session session) {
            if (!session.Any<DbService>()) {
                new DbService(session) {
                    StandaloneTimeClockImportHours = new System.Collections.Generic.List<DateTime>()
                }.Store();
            }
        }

        /// <summary>
        /// Does nothing once any DbSpreadsheet exists, so the preset set is added whole or not at
        /// all. Each preset gets a name localized through Local.GetString and is collected in the
        /// list first. Nothing is stored until the loop at the end.
        /// </summary>
        public static void CreateSpreadsheets(Session session) {
            if (session.Any<DbSpreadsheet>()) { return; }
            var list = new System.Collections.Generic.List<DbSpreadsheet>();
            DbSpreadsheet spreadSheet;
            spreadSheet = new DbSpreadsheet(session) {
                EventVisibility = SpreadsheetEventVisibilities.None,
                Name                   = Local.GetString("Asistencia y puntualidad"),
                DayFields              = new ReportFieldSettings[] {
                    new ReportFieldSettings(DayReportField.DelayTime),
                    new ReportFieldSettings(DayReportField.EarlyMealStartTime),
                    new ReportFieldSettings(DayReportField.LateMealEndTime),
                    new ReportFieldSettings(DayReportField.EarlyLeaveTime),
                    new ReportFieldSettings(DayReportField.WorkedTime),
                    new ReportFieldSettings(DayReportField.WorkableTime),
                    new ReportFieldSettings(DayReportField.BalanceTime)
                },
                TotalFields          = new ReportFieldSettings[] {
                    new ReportFieldSettings(TotalReportField.DelayTime),
                    new ReportFieldSettings(TotalReportField.EarlyMealStartTime),
                    new ReportFieldSettings(TotalReportField.LateMealEndTime),
                    new ReportFieldSettings(TotalReportField.EarlyLeaveTime),
                    new ReportFieldSettings(TotalReportField.WorkedTime),
                    new ReportFieldSettings(TotalReportField.WorkableTime),
                    new ReportFieldSettings(TotalReportField.BalanceTime),
                    new ReportFieldSettings(TotalReportField.AbsenceCount),
                    new ReportFieldSettings(TotalReportField.DelayCount),
                    new ReportFieldSettings(TotalReportField.EarlyLeaveCount)
                }
            };
            list.Add(spreadSheet);
            spreadSheet = new DbSpreadsheet(session) {
                EventVisibility = SpreadsheetEventVisibilities.None,
                Name   = Local.GetString("Comida"),
                DayFields              = new ReportFieldSettings[] {
                    new ReportFieldSettings(DayReportField.IsMealMissing),
                    new ReportFieldSettings(DayReportField.MealStartEvent),
                    new ReportFieldSettings(DayReportField.MealEndEvent),
                    new ReportFieldSettings(DayReportField.EarlyMealStartTime),
                    new ReportFieldSettings(DayReportField.LateMealEndTime),
                    new ReportFieldSettings(DayReportField.MealBalanceTime)
                },
                TotalFields          = new ReportFieldSettings[] {
                    new ReportFieldSettings(TotalReportField.MissingMealCount),
                    new ReportFieldSettings(TotalReportField.EarlyMealStartTime),
                    new ReportFieldSettings(TotalReportField.LateMealEndTime),
                    new ReportFieldSettings(TotalReportField.MealBalanceTime)
                }
            };
            list.Add(spreadSheet);
            spreadSheet = new DbSpreadsheet(session) {
                EventVisibility = SpreadsheetEventVisibilities.None,
                Name                   = Local.GetString("Entradas y salidas básicas"),
                DayFields              = new ReportFieldSettings[] {
                    new ReportFieldSettings(DayReportField.EnterEvent),
                    new ReportFieldSettings(DayReportField.MealStartEvent),
                    new ReportFieldSettings(DayReportField.MealEndEvent),
                    new ReportFieldSettings(DayReportField.LeaveEvent)
                },
            };
            list.Add(spreadSheet);
            spreadSheet = new DbSpreadsheet(session) {
                EventVisibility = SpreadsheetEventVisibilities.None,
                Name                   = Local.GetString("Entradas y salidas básicas (orientación horizontal)"),
                Orientation            = SpreadsheetOrientation.Horizontal,
                DayFields              = new ReportFieldSettings[] {
                    new ReportFieldSettings(DayReportField.EnterEvent),
                    new ReportFieldSettings(DayReportField.MealStartEvent),
                    new ReportFieldSettings(DayReportField.MealEndEvent),
                    new ReportFieldSettings(DayReportField.LeaveEvent)
                },
            };
            list.Add(spreadSheet);
            // With IncludeSome, only days that match one of the four absence flags appear in this
            // preset.
            spreadSheet = new DbSpreadsheet(session) {
                DayFilters          = DayFilters.AbsenceWithoutPermission | DayFilters.AbsenceWithPermission | DayFilters.PenaltyAbsence | DayFilters.DelayAbsence,
                DayFiltersMode      = ReportDayFiltersMode.IncludeSome,
                EventVisibility     = SpreadsheetEventVisibilities.None,
                Name                = Local.GetString("Faltas"),
                DayFields           = new ReportFieldSettings[] {
                    new ReportFieldSettings(DayReportField.IsAbsencePermissionApplied),
                    new ReportFieldSettings(DayReportField.IsAbsenceAccordingToConvertDelayOrDelaysInAbsencePolicy),
                    new ReportFieldSettings(DayReportField.IsPenaltyPermissionApplied)
                },
                TotalFields         = new ReportFieldSettings[] {
                    new ReportFieldSettings(TotalReportField.AbsencePermissionAppliedCount),
                    new ReportFieldSettings(TotalReportField.AbsenceAccordingToConvertDelayOrDelaysInAbsencePolicyCount),
                    new ReportFieldSettings(TotalReportField.PenaltyPermissionAppliedCount),
                    new ReportFieldSettings(TotalReportField.AbsenceCount),
                    new ReportFieldSettings(TotalReportField.AbsenceRate)
                }
            };
            list.Add(spreadSheet);
            // Sets no day or total fields. It includes all days and takes its events from the
            // mobile source only.
            spreadSheet = new DbSpreadsheet(session) {
                DayFiltersMode = ReportDayFiltersMode.IncludeAll,
                EventSource    = SpreadsheetEventSources.Mobile,
                Name                = Local.GetString("Registros móviles")
            };
            list.Add(spreadSheet);
            spreadSheet = new DbSpreadsheet(session) {
                DayFilters = DayFilters.DelayWithoutPermission | DayFilters.DelayWithPermission,
                DayFiltersMode      = ReportDayFiltersMode.IncludeSome,
                EventVisibility     = SpreadsheetEventVisibilities.None,
                Name                = Local.GetString("Retardos"),
                DayFields           = new ReportFieldSettings[] {
                    new ReportFieldSettings(DayReportField.EnterEvent),
                    new ReportFieldSettings(DayReportField.DelayTime)
                },
                TotalFields         = new ReportFieldSettings[] {
                    new ReportFieldSettings(TotalReportField.DelayTime),
                    new ReportFieldSettings(TotalReportField.DelayCount),
                    new ReportFieldSettings(TotalReportField.DelayRate)
                }
            };
            list.Add(spreadSheet);
            spreadSheet = new DbSpreadsheet(session) {
                DayFilters = DayFilters.EarlyLeaveWithoutPermission | DayFilters.EarlyLeaveWithPermission,
                DayFiltersMode      = ReportDayFiltersMode.IncludeSome,
                EventVisibility     = SpreadsheetEventVisibilities.None,
                Name                = Local.GetString("Salidas antes de tiempo"),
                DayFields           = new ReportFieldSettings[] {
                    new ReportFieldSettings(DayReportField.LeaveEvent),
                    new ReportFieldSettings(DayReportField.EarlyLeaveTime)
                },
                TotalFields         = new ReportFieldSettings[] {
                    new ReportFieldSettings(TotalReportField.EarlyLeaveTime),
                    new ReportFieldSettings(TotalReportField.EarlyLeaveCount),
                    new ReportFieldSettings(TotalReportField.EarlyLeaveRate)
                }
            };
            list.Add(spreadSheet);
            // The overtime presets are listed once and then filtered by country below. A field
            // that ReportFieldCountryAttribute marks as incompatible with Product.Country is
            // dropped from both the day and the total columns.
            var dayFields   = new DayReportField[] {
                DayReportField.WorkedTime,
                DayReportField.WorkableTime,
                DayReportField.BalanceTime,
                DayReportField.Overtime,
                DayReportField.Overtime2,
                DayReportField.Overtime3
            };
            var totalFields = new TotalReportField[] {
                TotalReportField.WorkedTime,
                TotalReportField.WorkableTime,
                TotalReportField.BalanceTime,
                TotalReportField.Overtime,
                TotalReportField.Overtime2,
                TotalReportField.Overtime3
            };
            spreadSheet = new DbSpreadsheet(session) {
                EventVisibility     = SpreadsheetEventVisibilities.None,
                Name                = Local.GetString("Tiempo extra"),
                DayFields           = (from o in dayFields where ReportFieldCountryAttribute.IsCountryCompatible(o, Product.Country) select new ReportFieldSettings(o)).ToArray(),
                TotalFields         = (from o in totalFields where ReportFieldCountryAttribute.IsCountryCompatible(o, Product.Country) select new ReportFieldSettings(o)).ToArray()
            };
            list.Add(spreadSheet);
            spreadSheet = new DbSpreadsheet(session) {
                EventVisibility = SpreadsheetEventVisibilities.All,
                Name                   = Local.GetString("Todos los registros")
            };
            list.Add(spreadSheet);
            // The chart presets are added only when this product feature is on. Each has empty
            // DayFields, and its last total field carries the Chart and ExtendedWidth flags.
            if (ProductFeature.SpreadsheetCharts) {
                spreadSheet = new DbSpreadsheet(session) {
                    EventVisibility     = SpreadsheetEventVisibilities.None,
                    Name                = Local.GetString("Gráfico de retardos sin permiso"),
                    DayFields           = new ReportFieldSettings[] { },
                    TotalFields         = new ReportFieldSettings[] {
                        new ReportFieldSettings(TotalReportField.DelayNoPermissionAppliedCount),
                        new ReportFieldSettings(TotalReportField.DelayNoPermissionTime),
                        new ReportFieldSettings(TotalReportField.BalanceTime),
                        new ReportFieldSettings(TotalReportField.DelayNoPermissionAppliedRate, ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth)
                    }
                };
                list.Add(spreadSheet);
                spreadSheet = new DbSpreadsheet(session) {
                    EventVisibility     = SpreadsheetEventVisibilities.None,
                    Name                = Local.GetString("Gráfico de faltas sin permiso"),
                    DayFields           = new ReportFieldSettings[] { },
                    TotalFields         = new ReportFieldSettings[] {
                        new ReportFieldSettings(TotalReportField.MustWorkDayCount),
                        new ReportFieldSettings(TotalReportField.AbsenceNoPermissionCount),
                        new ReportFieldSettings(TotalReportField.AbsenceNoPermissionAppliedRate, ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth)
                    }
                };
                list.Add(spreadSheet);
                spreadSheet = new DbSpreadsheet(session) {
                    EventVisibility     = SpreadsheetEventVisibilities.None,
                    Name                = Local.GetString("Gráfico de salidas antes de tiempo sin permiso"),
                    DayFields           = new ReportFieldSettings[] { },
                    TotalFields         = new ReportFieldSettings[] {
                        new ReportFieldSettings(TotalReportField.EarlyLeaveNoPermissionAppliedCount),
                        new ReportFieldSettings(TotalReportField.EarlyLeaveNoPermissionAppliedTime),
                        new ReportFieldSettings(TotalReportField.BalanceTime),
                        new ReportFieldSettings(TotalReportField.EarlyLeaveNoPermissionAppliedRate, ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth)
                    }
                };
                list.Add(spreadSheet);
                spreadSheet = new DbSpreadsheet(session) {
                    EventVisibility     = SpreadsheetEventVisibilities.None,
                    Name                = Local.GetString("Gráfico de tiempo laborado excedente"),
                    DayFields           = new ReportFieldSettings[] { },
                    TotalFields         = new ReportFieldSettings[] {
                        new ReportFieldSettings(TotalReportField.WorkableTime),
                        new ReportFieldSettings(TotalReportField.WorkedTime),
                        new ReportFieldSettings(TotalReportField.BalanceTime),
                        new ReportFieldSettings(TotalReportField.SurplusBalanceTime, ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth)
                    }
                };
                list.Add(spreadSheet);
                spreadSheet = new DbSpreadsheet(session) {
                    EventVisibility     = SpreadsheetEventVisibilities.None,
                    Name                = Local.GetString("Gráfico de tiempo no completado"),
                    DayFields           = new ReportFieldSettings[] { },
                    TotalFields         = new ReportFieldSettings[] {
                        new ReportFieldSettings(TotalReportField.WorkableTime),
                        new ReportFieldSettings(TotalReportField.WorkedTime),
                        new ReportFieldSettings(TotalReportField.BalanceTime),
                        new ReportFieldSettings(TotalReportField.LackingBanceTime, ReportFieldFlags.Chart | ReportFieldFlags.ExtendedWidth)
                    }
                };
                list.Add(spreadSheet);
            }
            // Presets are stored in order of their localized name, not in the order they were
            // built. A preset whose ValidateFields returns false is not stored.
            foreach (var o in from o in list orderby o.Name select o) {
                if (o.ValidateFields()) { o.Store(); }
            }
        }

        /// <summary>
        /// Returns at once when the Sorter feature is off or any DbSorter exists. Otherwise it
        /// stores one DbSorter for each tuple, in list order, using Item1 (1 or 2 here) as
        /// SorterIndex and Item2, the localized text, as Name.
        /// </summary>
        private static void CreateSorters(Session session) {
            if (!ProductFeature.Sorter || session.Any<DbSorter>()) { return; }
            var list = new (int, string)[] {
            (1, Local.GetString("Finanzas")),
            (1, Local.GetString("Contabilidad")),
            (2, Local.GetString("Analista financiero")),
            (2, Local.GetString("Contador")),
            (2, Local.GetString("Auditor")),
            (2, Local.GetString("Cajero")),
            (2, Local.GetString("Contralor")),
            (2, Local.GetString("Tesorero")),
            (2, Local.GetString("Gestor de cobros")),
            (1, Local.GetString("Mercadotecnia")),
            (1, Local.GetString("Ventas")),
            (2, Local.GetString("Analista de mercado")),
            (2, Local.GetString("Vendedor")),
            (2, Local.GetString("Promotor")),
            (2, Local.GetString("Diseñador gráfico")),
            (1, Local.GetString("Administración")),
            (2, Local.GetString("Administrador")),
            (2, Local.GetString("Gerente general")),
            (1, Local.GetString("Recursos humanos")),
            (2, Local.GetString("Reclutador")),
            (1, Local.GetString("Mantenimiento")),
            (2, Local.GetString("Técnico especializado")),
            (1, Local.GetString("Sistemas de información")),
            (2, Local.GetString("Programador")),
            (2, Local.GetString("Soporte técnico")),
            (2, Local.GetString("Administrador de red")),
            (1, Local.GetString("Logística")),
            (2, Local.GetString("Facturador")),
            (2, Local.GetString("Despacho y recepción")),
            (2, Local.GetString("Chofer")),
            (2, Local.GetString("Importaciones y exportaciones")),
            (1, Local.GetString("Producción")),
            (2, Local.GetString("Obrero")),
            (1, Local.GetString("Almacén")),
            (2, Local.GetString("Almacenista")),
            (1, Local.GetString("Compras")),
            (2, Local.GetString("Comprador")),
            (1, Local.GetString("Asesoría jurídica")),
            (2, Local.GetString("Abogado")),
            (1, Local.GetString("Dirección")),
            (2, Local.GetString("Director")),
            (2, Local.GetString("Gerente")),
            (2, Local.GetString("Asistente")),
            (2, Local.GetString("Oficial de seguridad")),
            (2, Local.GetString("Mensajero")),
            (2, Local.GetString("Recepcionista"))
            };
            foreach ((int, string) o in list) {
                int sorterIndex = o.Item1; string sorterName = o.Item2;
                new DbSorter(session) {
                    Name        = sorterName,
                    SorterIndex = sorterIndex
                }.Store();
            }
        }
    }
}
