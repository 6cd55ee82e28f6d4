/*
 * Moves a user's settings and printer configuration from an older Access database into the current
 * store through DBClient, meant to run once per install. ExecuteMigration drives it: it reads the
 * Access file name and password from configuration and skips everything if the file is absent.
 * Otherwise it copies the file to a backup, runs MigrateUserData and then MigratePrinterSettings,
 * and deletes the Access file only after both succeed. Both migrations read rows through the
 * shared _oldDb callback reader, convert loosely typed columns with the private Get/Convert
 * helpers, fill the static MUserInfo and MPrint.PrintList, and save through DBClient.Instance.
 * PrintAllTableData, ValidateMigration and Dispose all depend on _oldDb, which only
 * ExecuteMigration assigns.
 */
using System;
using System.Data.OleDb;
using System.IO;
using log4net;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Data
{
    /// <summary>
    /// Access 데이터베이스에서 SQLite 데이터베이스로 마이그레이션을 담당하는 헬퍼 클래스
    /// </summary>
    public class MigrationHelper
    {
        /// <summary>
        /// 기존 Access 데이터베이스 연결
        /// </summary>
        private LanveroDB _oldDb;

        /// <summary>
        /// 새로운 SQLite 데이터베이스 연결
        /// </summary>
        private DBClient _newDb;

        /// <summary>
        /// 기존 Access 데이터베이스 파일 경로
        /// </summary>
        private string _oldDbPath;

        /// <summary>
        /// 싱글톤 인스턴스
        /// </summary>
        private static MigrationHelper _instance;
        /// <summary>
        /// Lazily creates one shared instance on first access, and later reads return the same
        /// object. The _oldDb and _oldDbPath values set by one ExecuteMigration call are therefore
        /// seen by every other caller of this property.
        /// </summary>
        public static MigrationHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MigrationHelper();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 로그 시스템
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(MigrationHelper));

        /// <summary>
        /// 생성자 - MigrationHelper 초기화
        /// </summary>
        public MigrationHelper()
        {
        }

        /// <summary>
        /// 마이그레이션시 기존 DB에 있는 데이터 먼저 모두 출력하는 메서드
        /// </summary>
        public void PrintAllTableData()
        {
            // Writes every column of every row in the two source tables to the console. It needs
            // _oldDb, which is assigned only in ExecuteMigration. If it is called before that, the
            // first query hits a null reference and the catch below logs the error instead of
            // letting it escape.
            try
            {
                _logger.Info("Starting to print all table data...");

                Console.WriteLine("\n==================== UserInformation 테이블 ====================");
                string userQuery = "SELECT * FROM UserInformation";
                _oldDb.SelectNextQuery(userQuery, (reader) =>
                {
                    Console.WriteLine("\n--- UserInformation 레코드 ---");
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string columnName = reader.GetName(i);
                        // IsDBNull is checked first because GetValue would return DBNull for a
                        // null column. Any other value prints through its ToString, so numbers and
                        // dates appear in the current culture's format.
                        string value = reader.IsDBNull(i) ? "NULL" : reader.GetValue(i).ToString();
                        Console.WriteLine($"{columnName}: {value}");
                    }
                });

                Console.WriteLine("\n==================== InitProgramSet 테이블 ====================");
                string printerQuery = "SELECT * FROM InitProgramSet";
                _oldDb.SelectNextQuery(printerQuery, (reader) =>
                {
                    Console.WriteLine("\n--- InitProgramSet 레코드 ---");
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string columnName = reader.GetName(i);
                        string value = reader.IsDBNull(i) ? "NULL" : reader.GetValue(i).ToString();
                        Console.WriteLine($"{columnName}: {value}");
                    }
                });

                Console.WriteLine("\n==================== 테이블 데이터 출력 완료 ====================");
            }
            catch (Exception ex)
            {
                _logger.Error("Error printing table data", ex);
                Console.WriteLine($"Error: {ex.Message}");
            }
        }

        /// <summary>
        /// 마이그레이션 실행하는 메서드
        /// </summary>
        /// <returns>마이그레이션 성공 여부</returns>
        public bool ExecuteMigration()
        {
            // 마이그레이션 실행
            try
            {
                // Both values come from configuration. The path built below is relative to the
                // excluded folder, so where the file is looked for depends on the process working
                // directory.
                string oldDbFile = Lanvero.POS.Helper.MSingleton.CfgHelper.GetString("Environment.Access.Data.Source");
                string oldDbPassword = Lanvero.POS.Helper.MSingleton.CfgHelper.GetString("Environment.Access.Data.Password");
                // The existence check, the backup and the final delete all use this path. For
                // example, a configured name of old.accdb gives excluded\old.accdb on Windows.
                _oldDbPath = Path.Combine("excluded", oldDbFile);

                // 기존 DB 파일이 존재하지 않으면 마이그레이션 건너뛰기
                if (!File.Exists(_oldDbPath))
                {
                    // A missing file is the normal state after a successful run, because step 4
                    // deletes it. Returning true here is what keeps the migration from repeating
                    // on later starts.
                    _logger.Info("Old database file not found - migration already completed or not needed");
                    return true; // 이미 마이그레이션이 완료되었거나 불필요함
                }

                // The connection is opened only when the file exists. It stays open through both
                // migration steps and is closed just before the delete.
                _oldDb = new LanveroDB("", oldDbFile, oldDbPassword);
                _newDb = DBClient.Instance;

                // DBClient는 이미 싱글톤으로 초기화되어 있음

                _logger.Info("MigrationHelper initialized successfully");
                _logger.Info("Starting database migration...");

                // 1. 백업 생성 (실패하면 기존 DB를 그대로 두고 중단)
                if (!CreateBackup())
                {
                    // A backup failure stops the run before any data is read, so the Access file
                    // stays in place and the next call tries again.
                    return false;
                }

                // 2. 사용자 정보 마이그레이션
               if (!MigrateUserData())
                {
                    // MigrateUserData returns false when no row was counted. An empty
                    // UserInformation table therefore also stops the run here, before the printer
                    // step and before deletion.
                    _logger.Error("Failed to migrate user data");
                    return false;
                }

                // 3. 프린터 설정 마이그레이션
                if (!MigratePrinterSettings())
                {
                    // On failure the Access file is kept for another attempt, but nothing here
                    // undoes the SaveUser calls already made during the user step.
                    _logger.Error("Failed to migrate printer settings");
                    return false;
                }

                // 4. 기존 DB 파일 삭제
                try
                {
                    // Closing first releases this object's hold on the file before File.Delete
                    // runs.
                    _oldDb.Close();
                    if (File.Exists(_oldDbPath))
                    {
                        File.Delete(_oldDbPath);
                        _logger.Info("Old database file deleted successfully");
                    }
                }
                catch (Exception ex)
                {
                    // A failed delete is only logged, and the method still returns true. The file
                    // then remains, so the next ExecuteMigration call finds it and runs the whole
                    // migration again.
                    _logger.Error("Failed to delete old database", ex);
                }
                

                _logger.Info("Database migration completed successfully");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception thrown in the outer try lands here, including one from opening the
                // Access file. The Access file is left untouched.
                _logger.Error("Migration failed with exception", ex);

                // 예외 발생 시 기존 DB 파일은 다음 실행에서 다시 마이그레이션하도록 남김
                return false;
            }
        }

        /// <summary>
        /// 기존 데이터베이스 백업 생성
        /// </summary>
        /// <returns>백업 성공 여부</returns>
        private bool CreateBackup()
        {
            // The backup goes to a Backup folder beside the Access file under a fixed name, and
            // File.Copy is told to overwrite, so only the latest backup is kept. For example,
            // excluded\old.accdb is copied to excluded\Backup\Database_Backup.accdb.
            try
            {
                // 백업 폴더 생성 
                string backupFolder = Path.Combine(Path.GetDirectoryName(_oldDbPath), "Backup");

                if (!Directory.Exists(backupFolder))
                {
                    // Directory.CreateDirectory would also succeed on an existing folder; the
                    // check only skips an unneeded call.
                    Directory.CreateDirectory(backupFolder);
                }

                // 백업 파일명 생성
                string backupFileName = $"Database_Backup.accdb";

                string backupPath = Path.Combine(backupFolder, backupFileName);

                // 파일 복사
                File.Copy(_oldDbPath, backupPath, true);

                _logger.Info($"Database backup created: {backupPath}");
                return true;
            }
            catch (Exception ex)
            {
                // Any IO error, such as a locked source file or missing write rights, returns
                // false, and ExecuteMigration then stops before migrating.
                _logger.Error("Failed to create backup", ex);
                return false;
            }
        }

        /// <summary>
        /// 사용자 정보 마이그레이션
        /// </summary>
        /// <returns>마이그레이션 성공 여부</returns>
        public bool MigrateUserData()
        {
            // Each UserInformation row is converted into the static MUserInfo fields and then
            // saved with DBClient.Instance.SaveUser. SaveUser takes no arguments, so those statics
            // must be set before the call. With several rows, each row is saved in turn and
            // MUserInfo is left holding the last one.
            try
            {
                _logger.Info("Starting user data migration...");

                // 기존 DB에서 사용자 정보 조회
                string query = "SELECT * FROM UserInformation";

                // The callback runs once per row, and the count returned by SelectNextQuery
                // decides success at the end of the method.
                int count = _oldDb.SelectNextQuery(query, (reader) =>
                {
                    try
                    {
                        // 기존 DB에서 데이터 추출
                        string UIdx = GetStringValue(reader, "mb_idx");
                        string UId = GetStringValue(reader, "mb_id");
                        string UName = GetStringValue(reader, "mb_name");
                        string UHp = GetStringValue(reader, "mb_hp");
                        // Flag columns hold text such as Y or 1. ConvertYNToBoolean turns anything
                        // else into false, including the empty string returned for a missing
                        // column.
                        bool autoLogin = ConvertYNToBoolean(GetStringValue(reader, "autoLogin"));
                        bool useIcon = ConvertYNToBoolean(GetStringValue(reader, "iconVisible"));
                        bool fixDeliveryTime = ConvertYNToBoolean(GetStringValue(reader, "isFixDelivery"));
                        // Numeric settings fall back to a default when the text is empty or
                        // unparsable: cookingTime gives 30, cookingTime2 gives 15 and cookingTime3
                        // gives 30. GetStringValue returns empty for a column the reader cannot
                        // return as a string, so such a column also gets the default.
                        int defaultDeliveryTime = ConvertStringToInt(GetStringValue(reader, "cookingTime"), 30);
                        bool fixPickupTime = ConvertYNToBoolean(GetStringValue(reader, "isFixPacking"));
                        int defaultRiderCallTime = ConvertStringToInt(GetStringValue(reader, "cookingTime2"), 15);
                        int defaultPickupTime = ConvertStringToInt(GetStringValue(reader, "cookingTime3"), 30);
                        bool useRiderCall = ConvertYNToBoolean(GetStringValue(reader, "is_delivery_call"));
                        // The mute flag is inverted. A mute of Y gives UseSound false, and an
                        // empty or missing mute gives UseSound true.
                        bool useSound = !ConvertYNToBoolean(GetStringValue(reader, "mute")); // mute 값을 반대로 변환
                        // The stored volume is multiplied by ten, so 5 becomes 50. An empty or
                        // unparsable value takes the default of 50 before scaling, giving 500.
                        int soundVolume = ConvertStringToInt(GetStringValue(reader, "volume"), 50) * 10;
                        bool useDeliverySound = ConvertYNToBoolean(GetStringValue(reader, "mentSet_1"));
                        bool usePickupSound = ConvertYNToBoolean(GetStringValue(reader, "mentSet_2"));
                        bool usePrint = ConvertYNToBoolean(GetStringValue(reader, "printer_use"));
                        bool useLanveroFriends = ConvertYNToBoolean(GetStringValue(reader, "is_lanvero_friends"));
                        // loginType is read with GetIntValue so that a numeric column also works.
                        // A null or unparsable value falls back to 1, which is then stored as the
                        // string "1".
                        int UloginTypeInt = GetIntValue(reader, "loginType", 1);
                        string UloginType = UloginTypeInt.ToString();


                        // 정적 변수에 설정
                        MUserInfo.UIdx = UIdx;
                        MUserInfo.UId = UId;
                        MUserInfo.UName = UName;
                        MUserInfo.UHp = UHp;
                        MUserInfo.AutoLogin = autoLogin;
                        MUserInfo.UseIcon = useIcon;
                        MUserInfo.IsFixDeliveryTime = fixDeliveryTime;
                        MUserInfo.DefaultDeliveryTime = defaultDeliveryTime;
                        MUserInfo.IsFixPickupTime = fixPickupTime;
                        MUserInfo.DefaultPickupTime = defaultPickupTime;
                        MUserInfo.DefaultRiderCallTime = defaultRiderCallTime;
                        MUserInfo.UseRiderCall = useRiderCall;
                        MUserInfo.UseSound = useSound;
                        MUserInfo.SoundVolume = soundVolume;
                        MUserInfo.UseDeliverySound = useDeliverySound;
                        MUserInfo.UsePickupSound = usePickupSound;
                        MUserInfo.UsePrint = usePrint;
                        MUserInfo.UseLanveroFriends = useLanveroFriends;
                        MUserInfo.UloginType = UloginType;

                        // SQLite DB에 저장
                        DBClient.Instance.SaveUser();
                        
                        // 변환된 값들을 출력
                        Console.WriteLine("\n=== Converted Data (MUserInfo) ===");
                        // This echo reads back from MUserInfo, so it shows exactly the values
                        // SaveUser was given.
                        Console.WriteLine($"UIdx: {MUserInfo.UIdx}");
                        Console.WriteLine($"UId: {MUserInfo.UId}");
                        Console.WriteLine($"UName: {MUserInfo.UName}");
                        Console.WriteLine($"UHp: {MUserInfo.UHp}");
                        Console.WriteLine($"AutoLogin: {MUserInfo.AutoLogin}");
                        Console.WriteLine($"UseIcon: {MUserInfo.UseIcon}");
                        Console.WriteLine($"IsFixDeliveryTime: {MUserInfo.IsFixDeliveryTime}");
                        Console.WriteLine($"DefaultDeliveryTime: {MUserInfo.DefaultDeliveryTime}");
                        Console.WriteLine($"IsFixPickupTime: {MUserInfo.IsFixPickupTime}");
                        Console.WriteLine($"DefaultPickupTime: {MUserInfo.DefaultPickupTime}");
                        Console.WriteLine($"DefaultRiderCallTime: {MUserInfo.DefaultRiderCallTime}");
                        Console.WriteLine($"UseRiderCall: {MUserInfo.UseRiderCall}");
                        Console.WriteLine($"UseSound: {MUserInfo.UseSound}");
                        Console.WriteLine($"SoundVolume: {MUserInfo.SoundVolume}");
                        Console.WriteLine($"UseDeliverySound: {MUserInfo.UseDeliverySound}");
                        Console.WriteLine($"UsePickupSound: {MUserInfo.UsePickupSound}");
                        Console.WriteLine($"UsePrint: {MUserInfo.UsePrint}");
                        Console.WriteLine($"UseLanveroFriends: {MUserInfo.UseLanveroFriends}");
                        Console.WriteLine($"UloginType: {MUserInfo.UloginType}");
                        Console.WriteLine("========================================\n");

                        _logger.Info($"Migrated user: {UName} ({UIdx})");
                    }
                    catch (Exception ex)
                    {
                        // Rethrowing sends the row error out of the callback. Unless
                        // SelectNextQuery handles it, the outer catch logs it again and returns
                        // false, so one bad row fails the whole user step.
                        _logger.Error($"Error migrating user data row", ex);
                        throw;
                    }
                });

                _logger.Info($"User data migration completed. Migrated {count} users.");
                // Zero counted rows is a failure here, unlike the printer step, which accepts an
                // empty table.
                return count > 0;
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to migrate user data", ex);
                return false;
            }
        }

        /// <summary>
        /// 프린터 설정 마이그레이션
        /// </summary>
        /// <returns>마이그레이션 성공 여부</returns>
        public bool MigratePrinterSettings()
        {
            // Each InitProgramSet row becomes one MPrint that is appended to the static
            // MPrint.PrintList. After reading finishes, every entry in that list is saved with
            // AddUserPrinter. The list is not cleared here, so entries added before this call are
            // saved as well.
            try
            {
                _logger.Info("Starting printer settings migration...");
                
                // 먼저 테이블 구조와 데이터 확인
                _logger.Info("Checking InitProgramSet table structure and data...");
                
                // 테이블 구조와 데이터 조회
                string query = "SELECT * FROM InitProgramSet";

                int count = _oldDb.SelectNextQuery(query, (reader) =>
                {
                    try
                    {
                        Console.WriteLine("=== InitProgramSet Data Processing ===");
                        
                        // 기존 DB에서 프린터 데이터 추출

                        string printerName = GetStringValue(reader, "p_name");
                        string printerPort = GetStringValue(reader, "p_port");
                        // p_main_printer goes through GetBooleanValue, which accepts either a real
                        // boolean column or Y/True/1 text.
                        bool isMainPrinter = GetBooleanValue(reader, "p_main_printer");
                        string printOut = GetStringValue(reader, "p_printOut"); // 프린트 활성화

                        // 실제 필드명: "p_printFont"
                        string printFont = GetStringValue(reader, "p_printFont"); // 프린터 폰트 설정

                        // 프린트 사이즈 타입과 폰트 크기 정보 추가
                        string printSizeType = GetStringValue(reader, "p_print_size_type");      // 프린트 사이즈 타입 (normal, big, custom)
                        string fontWidth = GetStringValue(reader, "p_print_font_widh");          // 폰트 너비 (커스텀 시)
                        string fontHeight = GetStringValue(reader, "p_print_font_height");       // 폰트 높이 (커스텀 시)

                        // 출력 설정 정보
                        bool printOrigin = ConvertStringToInt(GetStringValue(reader, "p_originPrint"), 0) == 1;      // 원산지 포함 여부
                        // These two flags use a numeric test rather than ConvertYNToBoolean. Only
                        // text that parses to exactly 1 gives true, so "1" is true while "Y" or an
                        // empty value gives false.
                        bool printStoreDetail = ConvertStringToInt(GetStringValue(reader, "p_storeInfoPrint"), 0) == 1; // 매장 정보 포함 여부

                        // 수량 설정 정보
                        uint chitCount = ConvertStringToUInt(GetStringValue(reader, "p_chit"), 1);                      // 영수증 수량
                        // Copy counts default to 1 when the text is empty, negative or unparsable,
                        // because uint.TryParse rejects a minus sign. For example, "-2" gives 1
                        // and "3" gives 3.
                        uint billCount = ConvertStringToUInt(GetStringValue(reader, "p_bill"), 1);                      // 전표 수량
                        
                        // 시리얼 통신 설정
                        uint baudRate = ConvertStringToUInt(GetStringValue(reader, "p_boudRate"), 9600);                // 통신 속도
                        // The baud rate comes from p_boudRate with a default of 9600. Data bits,
                        // parity and stop bits are fixed values and are not read from the row.
                        uint dataBits = 8;      // 기본값: 8비트
                        uint parity = 0;        // 기본값: 패리티 없음  
                        uint stopBits = 1;      // 기본값: 1비트
                        
                        // 폰트 크기 기본값
                        uint titleFontSize = 3;      // 제목 폰트 크기
                        // All six font sizes are fixed values for every migrated printer; none of
                        // them is read from the source row.
                        uint addressFontSize = 2;    // 주소 폰트 크기
                        uint phoneNumberFontSize = 2; // 전화번호 폰트 크기
                        uint requestFontSize = 2;    // 요청사항 폰트 크기
                        uint menuFontSize = 2;       // 메뉴 폰트 크기
                        uint optionFontSize = 1;     // 옵션 폰트 크기

                        // 기본값 설정
                        if (string.IsNullOrEmpty(printerName))
                            printerName = "Default Printer";

                        // An empty name or port is filled in before the connection type is chosen.
                        // A row with no port therefore becomes a serial printer on COM1.
                        if (string.IsNullOrEmpty(printerPort))
                            printerPort = "COM1";

                        // 연결 타입 결정: 포트가 COM으로 시작하면 Serial, 아니면 Windows
                        bool isSerialConnection = printerPort.StartsWith("COM", StringComparison.OrdinalIgnoreCase);

                        Console.WriteLine($"프린터명: {printerName}");
                        Console.WriteLine($"포트: {printerPort}");
                        Console.WriteLine($"메인 프린터: {isMainPrinter}");
                        Console.WriteLine($"연결 타입: {(isSerialConnection ? "Serial" : "Windows")}");
                        Console.WriteLine($"실제 필드값 - printOut: {printOut}, printFont: {printFont}");
                        Console.WriteLine($"프린트 사이즈 타입: {printSizeType}");
                        Console.WriteLine($"폰트 크기 - 너비: {fontWidth}, 높이: {fontHeight}");
                        Console.WriteLine($"출력 옵션 - 원산지: {printOrigin}, 매장정보: {printStoreDetail}");
                        Console.WriteLine($"수량 - 영수증: {chitCount}, 고객용: {billCount}");
                        Console.WriteLine($"통신속도: {baudRate}");

                        // MPrint 객체 생성
                        MPrint print = new MPrint
                        {
                            Name = printerName,
                            IsMain = isMainPrinter,
                            ConnectionType = isSerialConnection ? ConnectionType.Serial : ConnectionType.Windows,
                            TitleFontSize = titleFontSize,
                            AddressFontSize = addressFontSize,
                            PhoneNumberFontSize = phoneNumberFontSize,
                            RequestFontSize = requestFontSize,
                            MenuFontSize = menuFontSize,
                            OptionFontSize = optionFontSize,
                            PrintOrigin = printOrigin,
                            PrintStoreDetail = printStoreDetail,
                            ChitCount = chitCount,
                            BillCount = billCount
                        };

                        // 연결 타입에 따라 적절한 설정 객체에 값 할당
                        if (isSerialConnection)
                        {
                            // Serial printers keep the port text and the serial settings in
                            // PrintSerial, and the PrintWindows settings are left unassigned.
                            print.PrintSerial.Port = printerPort;
                            print.PrintSerial.BaudRate = baudRate;
                            print.PrintSerial.DataBits = dataBits;
                            print.PrintSerial.Parity = parity;
                            print.PrintSerial.StopBits = stopBits;
                        }
                        else
                        {
                            // For a non-COM port, the port column's text becomes the Windows
                            // printer name, while p_name only sets MPrint.Name. For example, a
                            // port of USB001 gives PrintWindows.PrinterName USB001.
                            print.PrintWindows.PrinterName = printerPort;
                        }

                        // PrintList에 추가
                        MPrint.PrintList.Add(print);

                        Console.WriteLine($"MPrint 객체 생성 완료 - {printerName} ({(isSerialConnection ? "Serial" : "Windows")})");
                        _logger.Info($"Migrated printer: {printerName} ({printerPort})");
                    }
                    catch (Exception ex)
                    {
                        // As in the user step, rethrowing lets one bad row fail the printer step
                        // through the outer catch, unless SelectNextQuery handles it. The save
                        // loop below is then skipped, but rows already appended stay in PrintList.
                        _logger.Error($"Error migrating printer data", ex);
                        Console.WriteLine($"Error: {ex.Message}");
                        throw;
                    }
                });

                
                // Saving starts only after all rows are read, with one AddUserPrinter call per
                // list entry. If a call throws, the outer catch returns false after the earlier
                // printers have already been passed in.
                foreach (var printer in MPrint.PrintList)
                {
                    DBClient.Instance.AddUserPrinter(printer);
                }

                Console.WriteLine("프린터 마이그레이션 완료");
                Console.WriteLine("========================================\n");

                _logger.Info($"Printer settings migration completed. Migrated {count} printer configurations.");
                // Any non-negative count passes, so an empty InitProgramSet table still lets
                // ExecuteMigration go on to the delete step.
                return count >= 0; // 0개도 성공으로 간주 (빈 테이블일 수 있음)
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to migrate printer settings", ex);
                return false;
            }
        }

        /// <summary>
        /// 마이그레이션 검증
        /// </summary>
        /// <returns>검증 성공 여부</returns>
        public bool ValidateMigration()
        {
            // Counts the UserInformation rows in the Access database. It returns true whether
            // there are no rows or some rows, so false comes only from an exception, such as
            // _oldDb not yet being assigned by ExecuteMigration.
            try
            {
                _logger.Info("Starting migration validation...");

                // 기존 DB의 레코드 수 확인
                string oldCountQuery = "SELECT COUNT(*) FROM UserInformation";
                var oldCountResponse = _oldDb.FirstOrInteger(oldCountQuery, 0);

                // A failed count is treated like an empty table: it is logged as a warning and
                // reported as success.
                if (!oldCountResponse.success || oldCountResponse.data == 0)
                {
                    _logger.Warn("No users found in old database or failed to count");
                    return true; // 마이그레이션할 데이터가 없음
                }

                _logger.Info($"Migration validation completed. Old DB had {oldCountResponse.data} users.");
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Migration validation failed", ex);
                return false;
            }
        }

        /// <summary>
        /// OleDbDataReader에서 문자열 값을 안전하게 추출
        /// </summary>
        /// <param name="reader">데이터 리더</param>
        /// <param name="columnName">컬럼명</param>
        /// <returns>문자열 값 (NULL인 경우 빈 문자열 반환)</returns>
        private string GetStringValue(OleDbDataReader reader, string columnName)
        {
            // Any exception, such as an unknown column name or a value the reader cannot return as
            // a string, yields an empty string. Callers therefore cannot tell a missing column
            // from an empty one.
            try
            {
                int ordinal = reader.GetOrdinal(columnName);
                return reader.IsDBNull(ordinal) ? string.Empty : reader.GetString(ordinal);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only Y or True in any letter case, and exactly 1, give true. Null, empty and all other
        /// text, such as N, 0 or " Y" with a leading space, give false.
        /// </summary>
        private bool ConvertYNToBoolean(string value)
        {
            return !string.IsNullOrEmpty(value) && (
                value.Equals("Y", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("True", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("1"));
        }

        /// <summary>
        /// Null or empty text returns the default without parsing. Otherwise int.TryParse is used,
        /// so "45" gives 45, while "abc" or a value beyond the int range gives the default.
        /// </summary>
        private int ConvertStringToInt(string value, int defaultValue = 0)
        {
            if (string.IsNullOrEmpty(value))
                return defaultValue;

            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>
        /// Works like ConvertStringToInt but for uint, so negative text also falls back to the
        /// default: "-1" gives defaultValue.
        /// </summary>
        private uint ConvertStringToUInt(string value, uint defaultValue = 0)
        {
            if (string.IsNullOrEmpty(value))
                return defaultValue;

            uint result;
            return uint.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>
        /// OleDbDataReader에서 불린 값을 안전하게 추출
        /// </summary>
        /// <param name="reader">데이터 리더</param>
        /// <param name="columnName">컬럼명</param>
        /// <returns>불린 값 (NULL인 경우 false 반환)</returns>
        private bool GetBooleanValue(OleDbDataReader reader, string columnName)
        {
            // A real boolean column is read directly. Any other type is turned into text and
            // matched by ConvertYNToBoolean, so an integer 1 gives true and 2 gives false. Null
            // values and read errors give false.
            try
            {
                int ordinal = reader.GetOrdinal(columnName);
                if (reader.IsDBNull(ordinal))
                    return false;

                // 데이터 타입에 따라 처리
                if (reader.GetFieldType(ordinal) == typeof(bool))
                {
                    return reader.GetBoolean(ordinal);
                }
                else
                {
                    // Yes/No, True/False, 1/0 등을 처리
                    string value = reader.GetValue(ordinal).ToString();
                    return ConvertYNToBoolean(value);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// OleDbDataReader에서 정수 값을 안전하게 추출
        /// </summary>
        /// <param name="reader">데이터 리더</param>
        /// <param name="columnName">컬럼명</param>
        /// <param name="defaultValue">기본값</param>
        /// <returns>정수 값</returns>
        private int GetIntValue(OleDbDataReader reader, string columnName, int defaultValue = 0)
        {
            // An int column is read directly. Other types, such as a short or text, go through
            // ToString and ConvertStringToInt, so a short 2 gives 2 and "x" gives the default.
            // Null values and read errors also give the default.
            try
            {
                int ordinal = reader.GetOrdinal(columnName);
                if (reader.IsDBNull(ordinal))
                    return defaultValue;

                // 데이터 타입에 따라 처리
                if (reader.GetFieldType(ordinal) == typeof(int))
                {
                    return reader.GetInt32(ordinal);
                }
                else
                {
                    // 문자열이나 다른 타입에서 변환
                    string value = reader.GetValue(ordinal).ToString();
                    return ConvertStringToInt(value, defaultValue);
                }
            }
            catch
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// 리소스 해제
        /// </summary>
        public void Dispose()
        {
            // Closes the Access connection only if ExecuteMigration opened one. After a completed
            // migration that connection was already closed before the delete, and this calls Close
            // on it again. Errors are logged, not thrown.
            try
            {
                _oldDb?.Close();
                _logger.Info("MigrationHelper disposed");
            }
            catch (Exception ex)
            {
                _logger.Error("Error disposing MigrationHelper", ex);
            }
        }
    }
}
