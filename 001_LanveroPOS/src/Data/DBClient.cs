/*
 * Stores the POS client's local user accounts, per-user settings and printer configurations in one
 * SQLite file under the roaming application data folder. The first access to Instance creates the
 * shared client, whose constructor opens a single connection, creates six tables and two triggers
 * if they are absent, then adds extra setting columns through a step that can be repeated. Most
 * public methods read or write the static MUserInfo state keyed by MUserInfo.UIdx, so that field
 * must be set before they run; printer methods match MPrint objects by printer name and fill
 * MPrint.PrintList. Inserting a user or a printer relies on the triggers to create the dependent
 * setting row or the three connection-detail rows, which later updates then change. Errors are
 * logged and reported as false, empty values or null rather than thrown, except errors raised
 * while the constructor creates the schema.
 */
using System;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Text;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Data
{
    /// <summary>
    /// SQLite 데이터베이스 서비스
    /// </summary>
    public class DBClient
    {
        #region Static Members

        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance constructs
        /// the client.
        /// </summary>
        private static DBClient _instance;

        /// <summary>
        /// Returns the one shared client and creates it on first use, so that first access opens
        /// the database file, creates the schema and runs the column additions, and can throw
        /// whatever the constructor throws. The constructor itself is public, so other code can
        /// still build separate instances, each with its own connection to the same file.
        /// </summary>
        public static DBClient Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DBClient();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Per-user roaming folder reported by the operating system, read once when the class is
        /// first used.
        /// </summary>
        public static readonly string RoamingAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Full database path, built by joining the roaming folder and a fixed subfolder chain with
        /// backslashes, so the layout assumes Windows path separators.
        /// </summary>
        public static readonly string DatabaseFilePath = $"{RoamingAppDataPath}\\Lanvero\\Database\\Lanvero.db";

        #endregion

        #region Static Queries

        /// <summary>
        /// Schema statements that the constructor runs in array order, and the order matters
        /// because each foreign key names a table created earlier: setting points at
        /// users.user_index, print at setting.user_index, and the three printer detail tables at
        /// print.id. Every id defaults to lower(hex(randomblob(17))), meaning 17 random bytes
        /// written as a 34-character lowercase hex string. print.name is UNIQUE across the whole
        /// table rather than per user, and each detail table allows one row per printer_id. IF NOT
        /// EXISTS turns these into no-ops on an existing file, so columns added later must come
        /// through AddSettingColumns-style ALTER steps.
        /// </summary>
        private static readonly string[] CREATE_TABLE_QUERIES = new string[]
        {
            @"CREATE TABLE IF NOT EXISTS users (
                id TEXT PRIMARY KEY DEFAULT (lower(hex(randomblob(17)))),
                user_index TEXT UNIQUE NOT NULL,
                user_id TEXT NOT NULL,
                user_password TEXT NOT NULL,
                user_name TEXT NOT NULL,
                login_type INTEGER NOT NULL,
                phone_number TEXT NOT NULL,
                last_login_at TIMESTAMP NOT NULL,
                created_at TIMESTAMP DEFAULT CURRENT_TIMESTAMP
            )",
            @"CREATE TABLE IF NOT EXISTS setting (
                id TEXT PRIMARY KEY DEFAULT (lower(hex(randomblob(17)))),
                user_index TEXT UNIQUE NOT NULL,
                auto_startup BOOLEAN NOT NULL,
                auto_login BOOLEAN NOT NULL,
                use_icon BOOLEAN NOT NULL,
                fix_delivery_time BOOLEAN NOT NULL,
                default_delivery_time INTEGER NOT NULL,
                fix_pickup_time BOOLEAN NOT NULL,
                default_pickup_time INTEGER NOT NULL,
                default_rider_call_time INTEGER NOT NULL,
                use_rider_call BOOLEAN NOT NULL,
                use_sound BOOLEAN NOT NULL,
                sound_volume INTEGER NOT NULL,
                use_delivery_sound BOOLEAN NOT NULL,
                use_pickup_sound BOOLEAN NOT NULL,
                use_print BOOLEAN NOT NULL,
                use_lanvero_friends BOOLEAN NOT NULL,
                created_at TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
                FOREIGN KEY (user_index) REFERENCES users(user_index)
            )",
            @"CREATE TABLE IF NOT EXISTS print (
                id TEXT PRIMARY KEY DEFAULT (lower(hex(randomblob(17)))),
                user_index TEXT NOT NULL,
                name TEXT UNIQUE NOT NULL,
                connection_type INTEGER NOT NULL,
                is_main BOOLEAN NOT NULL,
                title_font_size INTEGER NOT NULL,
                address_font_size INTEGER NOT NULL,
                phoneNumber_font_size INTEGER NOT NULL,
                request_font_size INTEGER NOT NULL,
                menu_font_size INTEGER NOT NULL,
                option_font_size INTEGER NOT NULL,
                print_origin BOOLEAN NOT NULL,
                print_store_detail BOOLEAN NOT NULL,
                chit_count INTEGER NOT NULL,
                bill_count INTEGER NOT NULL,
                created_at TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
                FOREIGN KEY (user_index) REFERENCES setting(user_index)
            )",
            @"CREATE TABLE IF NOT EXISTS printerWindows (
                id TEXT PRIMARY KEY DEFAULT (lower(hex(randomblob(17)))),
                printer_id TEXT NOT NULL UNIQUE,
                printer_name TEXT NOT NULL,
                paper_width INTEGER NOT NULL,
                FOREIGN KEY (printer_id) REFERENCES print(id)
            )",
            @"CREATE TABLE IF NOT EXISTS printerSerial (
                id TEXT PRIMARY KEY DEFAULT (lower(hex(randomblob(17)))),
                printer_id TEXT NOT NULL UNIQUE,
                port TEXT NOT NULL,
                baud_rate INTEGER NOT NULL,
                data_bits INTEGER NOT NULL,
                stop_bits INTEGER NOT NULL,
                parity INTEGER NOT NULL,
                flow_control TEXT NOT NULL,
                FOREIGN KEY (printer_id) REFERENCES print(id)
            )",
            @"CREATE TABLE IF NOT EXISTS printerSocket (
                id TEXT PRIMARY KEY DEFAULT (lower(hex(randomblob(17)))),
                printer_id TEXT NOT NULL UNIQUE,
                ip_address TEXT NOT NULL,
                port_number INTEGER NOT NULL,
                timeout INTEGER NOT NULL,
                FOREIGN KEY (printer_id) REFERENCES print(id)
            )",
        };

        /// <summary>
        /// Triggers that fill dependent rows in the same statement as the parent insert. A new
        /// users row gets its setting row with defaults matched by position, for example
        /// default_delivery_time 30, sound_volume 50 and icon_size 120; a new print row gets one
        /// row each in printerWindows, printerSerial and printerSocket. AddUser, AddPrint and
        /// AddUserPrinter depend on this, because later code only UPDATEs setting and the printer
        /// savers usually find a detail row already present. The setting trigger names the five
        /// columns that AddSettingColumns adds, and the constructor attempts that step before any
        /// instance method can run.
        /// </summary>
        private static readonly string[] CREATE_TRIGGER_QUERIES = new string[]
        {
            @"CREATE TRIGGER IF NOT EXISTS insert_setting_after_user
            AFTER INSERT ON users
            FOR EACH ROW
            BEGIN
                INSERT INTO setting (
                    user_index,
                    auto_startup,
                    auto_login,
                    use_icon,
                    fix_delivery_time,
                    default_delivery_time,
                    fix_pickup_time,
                    default_pickup_time,
                    default_rider_call_time,
                    use_rider_call,
                    use_sound,
                    sound_volume,
                    use_delivery_sound,
                    use_pickup_sound,
                    use_print,
                    use_lanvero_friends,
                    use_old_address,
                    icon_size,
                    icon_topmost,
                    update_popup_check,
                    use_delivery_accepted_sound
                ) VALUES (NEW.user_index, 1, 0, 1, 0, 30, 0, 30, 30, 0, 1, 50, 1, 1, 1, 0, 0, 120, 1, 0, 1
                );
            END;",
            @"CREATE TRIGGER IF NOT EXISTS insert_printer_details_after_print
            AFTER INSERT ON print
            FOR EACH ROW
            BEGIN
                INSERT INTO printerWindows (
                    printer_id,
                    printer_name,
                    paper_width
                ) VALUES (
                    NEW.id,
                    'Windows 프린터',
                    80
                );
                
                INSERT INTO printerSerial (
                    printer_id,
                    port,
                    baud_rate,
                    data_bits,
                    stop_bits,
                    parity,
                    flow_control
                ) VALUES (
                    NEW.id,
                    'COM1',
                    9600,
                    8,
                    1,
                    0,
                    'None'
                );
                
                INSERT INTO printerSocket (
                    printer_id,
                    ip_address,
                    port_number,
                    timeout
                ) VALUES (
                    NEW.id,
                    '192.168.1.100',
                    9100,
                    5000
                );
            END;",
        };
        #endregion

        #region Members

        /// <summary>
        /// The single connection opened in the constructor and shared by every query in the class.
        /// Commands are created and disposed per call, but the connection stays open until Close
        /// and is never reopened.
        /// </summary>
        private readonly SQLiteConnection _connection;

        #endregion

        #region Constructor & Destructor Methods

        public DBClient()
        {
            // When the file is missing, an empty file is created first; SQLite treats a
            // zero-length file as an empty database, so opening it next works and the tables are
            // then created inside it.
            if (!FileHelper.IsFileExists(DatabaseFilePath))
            {
                FileHelper.Logger.Error("Database file not found, Create new database file");
                FileHelper.CreateFile(DatabaseFilePath);
            }

            // The data source is the fixed per-user path, so every instance of this class, in any
            // process run by the same Windows user, works on the same file.
            string connectionString = $"Data Source={DatabaseFilePath};Mode=ReadWriteCreate;";
            _connection = new SQLiteConnection(connectionString);
            // Opened once here; every later method assumes the connection is already open and
            // never checks its state.
            _connection.Open();

            //create table queries 
            foreach (string query in CREATE_TABLE_QUERIES)
            {
                // Each statement runs in its own disposed command; a failure in any table
                // statement ends the loop and aborts construction with that exception.
                using (SQLiteCommand createTableCommand = new SQLiteCommand(query, _connection))
                {
                    createTableCommand.ExecuteNonQuery();
                }
            }
            FileHelper.Logger.Info("Database tables created successfully");

            //create trigger queries
            foreach (string query in CREATE_TRIGGER_QUERIES)
            {
                // Trigger creation follows the tables because each trigger body inserts into
                // tables created by the loop above.
                using (SQLiteCommand createTriggerCommand = new SQLiteCommand(query, _connection))
                {
                    createTriggerCommand.ExecuteNonQuery();
                }
            }
            FileHelper.Logger.Info("Database triggers created successfully");

            // 마이그레이션 실행
            RunMigrations();
        }
        
        /// <summary>
        /// 데이터베이스 마이그레이션 실행
        /// </summary>
        private void RunMigrations()
        {
            // Every column-adding step runs inside this try, so a failure is logged and swallowed
            // and the constructor still finishes, leaving the schema as far as the failing step
            // got. AddSettingColumns logs and then rethrows, and that rethrow lands in the catch
            // below.
            try
            {
                FileHelper.Logger.Info("Running database migrations...");
                
                // 기존 데이터베이스에 새로운 컬럼 추가
                AddSettingColumns();
                
                FileHelper.Logger.Info("Database migrations completed successfully");
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error("Error running database migrations", ex);
            }
        }
        
        /// <summary>
        /// print 테이블에 connection_type 컬럼 추가 마이그레이션
        /// </summary>
        private void AddConnectionTypeColumnToPrintTable()
        {
            try
            {
                // 컬럼이 이미 존재하는지 확인
                using (SQLiteCommand checkColumnCommand = new SQLiteCommand(@"
                    SELECT COUNT(*) as column_exists 
                    FROM pragma_table_info('print') 
                    WHERE name='connection_type'", _connection))
                {
                    var result = Convert.ToInt32(checkColumnCommand.ExecuteScalar());
                    
                    if (result == 0)
                    {
                        // 컬럼이 없으면 추가
                        FileHelper.Logger.Info("Adding connection_type column to print table...");
                        
                        using (SQLiteCommand addColumnCommand = new SQLiteCommand(
                            "ALTER TABLE print ADD COLUMN connection_type INTEGER NOT NULL DEFAULT 0", _connection))
                        {
                            addColumnCommand.ExecuteNonQuery();
                        }
                        
                        FileHelper.Logger.Info("connection_type column added successfully");
                    }
                    else
                    {
                        FileHelper.Logger.Info("connection_type column already exists, skipping migration");
                    }
                }
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error("Error adding connection_type column to print table", ex);
                throw;
            }
        }
        
        /// <summary>
        /// setting 테이블에 새로운 설정 컬럼들 추가 마이그레이션
        /// </summary>
        private void AddSettingColumns()
        {
            // Brings a setting table that lacks any of the five extra columns up to the column set
            // the insert trigger names, adding each missing one as NOT NULL with a default so
            // existing rows receive a value. For example, a file whose setting table has no
            // icon_size gets icon_size = 120 in every existing row. Each column is checked first,
            // so on a file that already has all five the method only runs five SELECTs.
            try
            {
                // 추가할 컬럼들과 기본값
                var columnsToAdd = new[]
                {
                    new { Name = "use_old_address", Type = "BOOLEAN", DefaultValue = "0" },
                    new { Name = "icon_size", Type = "INTEGER", DefaultValue = "120" },
                    new { Name = "icon_topmost", Type = "BOOLEAN", DefaultValue = "1" },
                    new { Name = "update_popup_check", Type = "BOOLEAN", DefaultValue = "0" },
                    new { Name = "use_delivery_accepted_sound", Type = "BOOLEAN", DefaultValue = "1" }
                };

                // Columns are handled one at a time and a failure on one skips the rest; columns
                // already added earlier in the loop stay added, because each ALTER runs outside
                // any explicit transaction and commits on its own.
                foreach (var column in columnsToAdd)
                {
                    // 컬럼이 이미 존재하는지 확인
                    using (SQLiteCommand checkColumnCommand = new SQLiteCommand(@"
                        SELECT COUNT(*) as column_exists
                        FROM pragma_table_info('setting')
                        WHERE name=@column_name", _connection))
                    {
                        checkColumnCommand.Parameters.AddWithValue("@column_name", column.Name);
                        var result = Convert.ToInt32(checkColumnCommand.ExecuteScalar());

                        if (result == 0)
                        {
                            // 컬럼이 없으면 추가
                            FileHelper.Logger.Info($"Adding {column.Name} column to setting table...");

                            // ALTER TABLE cannot take parameters for a column name, type or
                            // default, so these are interpolated into the SQL; their text comes
                            // only from the fixed array declared at the top of this method.
                            using (SQLiteCommand addColumnCommand = new SQLiteCommand(
                                $"ALTER TABLE setting ADD COLUMN {column.Name} {column.Type} NOT NULL DEFAULT {column.DefaultValue}",
                                _connection))
                            {
                                addColumnCommand.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown; RunMigrations catches it, so construction continues and the
                // remaining columns simply stay absent.
                FileHelper.Logger.Error("Error adding setting columns", ex);
                throw;
            }
        }

        /// <summary>
        /// Closes and disposes the shared connection, ignoring any exception. _instance is not
        /// cleared, so Instance keeps returning this same object afterwards, and its connection
        /// stays closed because nothing in the class reopens it.
        /// </summary>
        public void Close()
        {
            try
            {
                _connection?.Close();
                _connection?.Dispose();
            }
            catch (Exception) { }
        }

        #endregion

        #region User Settings Methods

        /// <summary>
        /// MUserInfo 에 현재 사용자의 설정값을 로드합니다.
        /// </summary>
        public bool LoadUserSettings()
        {
            // Makes sure the current user has a users row, and through the trigger a setting row,
            // before reading. The && short-circuits, so AddUser runs only when IsUserExists
            // reports no row, and the method returns false only when both the check and the insert
            // fail. The fifteen columns from the setting CREATE TABLE statement are then copied
            // into MUserInfo; the five extra columns are not read here.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                // Filters on user_index, which is UNIQUE in setting, so at most one row comes
                // back.
                string query = @"
                    SELECT auto_startup, auto_login, use_icon, fix_delivery_time, default_delivery_time,
                           fix_pickup_time, default_pickup_time, default_rider_call_time, use_rider_call,
                           use_sound, sound_volume, use_delivery_sound, use_pickup_sound, use_print,
                           use_lanvero_friends
                    FROM setting
                    WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);

                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        // When no setting row matches, MUserInfo keeps the values it held before
                        // the call and the method still returns true. Columns are looked up by
                        // name through GetOrdinal, so the order of the SELECT list can change
                        // without touching the assignments.
                        if (reader.Read())
                        {
                            MUserInfo.AutoStartup = reader.GetBoolean(reader.GetOrdinal("auto_startup"));
                            MUserInfo.AutoLogin = reader.GetBoolean(reader.GetOrdinal("auto_login"));
                            MUserInfo.UseIcon = reader.GetBoolean(reader.GetOrdinal("use_icon"));
                            MUserInfo.IsFixDeliveryTime = reader.GetBoolean(reader.GetOrdinal("fix_delivery_time"));
                            MUserInfo.DefaultDeliveryTime = reader.GetInt32(reader.GetOrdinal("default_delivery_time"));
                            MUserInfo.IsFixPickupTime = reader.GetBoolean(reader.GetOrdinal("fix_pickup_time"));
                            MUserInfo.DefaultPickupTime = reader.GetInt32(reader.GetOrdinal("default_pickup_time"));
                            MUserInfo.DefaultRiderCallTime = reader.GetInt32(reader.GetOrdinal("default_rider_call_time"));
                            MUserInfo.UseRiderCall = reader.GetBoolean(reader.GetOrdinal("use_rider_call"));
                            MUserInfo.UseSound = reader.GetBoolean(reader.GetOrdinal("use_sound"));
                            MUserInfo.SoundVolume = reader.GetInt32(reader.GetOrdinal("sound_volume"));
                            MUserInfo.UseDeliverySound = reader.GetBoolean(reader.GetOrdinal("use_delivery_sound"));
                            MUserInfo.UsePickupSound = reader.GetBoolean(reader.GetOrdinal("use_pickup_sound"));
                            MUserInfo.UsePrint = reader.GetBoolean(reader.GetOrdinal("use_print"));
                            MUserInfo.UseLanveroFriends = reader.GetBoolean(reader.GetOrdinal("use_lanvero_friends"));
                        }
                    }
                }

                FileHelper.Logger.Info($"사용자 설정 로드 완료: {MUserInfo.UName}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"사용자 설정 로드 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// Finds one user whose setting row has auto_login = 1 and copies that user's account
        /// fields into MUserInfo, decrypting the stored password on the way. SetAutoLogin clears
        /// the flag on every other user when it sets it, so normally a single row qualifies;
        /// without ORDER BY, LIMIT 1 takes whichever qualifying row SQLite returns first if there
        /// are several.
        /// </summary>
        public bool LoadAutoLoginUser()
        {
            try
            {
                string query = @"
                    SELECT u.user_id, u.user_password, u.user_index, u.user_name, u.login_type, u.phone_number, s.auto_login
                    FROM users u
                    INNER JOIN setting s ON u.user_index = s.user_index
                    WHERE s.auto_login = 1
                    LIMIT 1";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        MUserInfo.AutoLogin = reader.GetBoolean(reader.GetOrdinal("auto_login"));
                        MUserInfo.UIdx = reader.GetString(reader.GetOrdinal("user_index"));
                        MUserInfo.UId = reader.GetString(reader.GetOrdinal("user_id"));
                        // The stored value goes through UnprotectPassword, so a plaintext password
                        // written before encryption was applied still loads unchanged.
                        MUserInfo.UPass = UnprotectPassword(reader.GetString(reader.GetOrdinal("user_password")));
                        MUserInfo.UName = reader.GetString(reader.GetOrdinal("user_name"));
                        // login_type is read as a 16-bit integer and turned back into the string
                        // form that MUserInfo.UloginType holds. Writers bind that string, and
                        // SQLite's INTEGER column affinity stores a numeric string such as "2" as
                        // the integer 2, which is why this integer read works.
                        MUserInfo.UloginType = reader.GetInt16(reader.GetOrdinal("login_type")).ToString();
                        MUserInfo.UHp = reader.GetString(reader.GetOrdinal("phone_number"));
                    }
                }

                // 기본 정보가 없으면 false 반환
                if (string.IsNullOrEmpty(MUserInfo.UId) || string.IsNullOrEmpty(MUserInfo.UIdx))
                {
                    // Success is judged from MUserInfo rather than from whether a row was read, so
                    // when no row matches, the result depends on the UId and UIdx values already
                    // present before the call.
                    FileHelper.Logger.Info("자동 로그인 사용자 정보 로드 실패");
                    return false;
                }

                FileHelper.Logger.Info($"자동 로그인 사용자 로드 완료: {MUserInfo.UName}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"자동 로그인 사용자 로드 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 가장 최근에 로그인한 사용자의 자격 증명을 로드합니다.
        /// 마지막 로그인 시간을 기준으로 최근순 정렬하여 가장 최근 사용자를 반환합니다.
        /// </summary>
        /// <returns>사용자 ID와 비밀번호를 포함한 자격 증명 객체</returns>
        public UserCredentials LoadMostRecentUserCredentials()
        {
            // Picks the users row with the latest last_login_at among rows whose user_id and
            // stored password are both non-empty, and returns that id with the decrypted password.
            // last_login_at is written on insert and by UpdateLastLoginTime, so the order follows
            // whichever of those writes happened last for each user. With no qualifying row, or on
            // any error, it returns a UserCredentials holding two empty strings, never null.
            try
            {
                string query = @"
                    SELECT user_id, user_password
                    FROM users
                    WHERE user_id IS NOT NULL AND user_id != '' 
                          AND user_password IS NOT NULL AND user_password != ''
                    ORDER BY last_login_at DESC
                    LIMIT 1";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        string userId = reader.GetString(reader.GetOrdinal("user_id"));
                        // Only the selected row is decrypted; if DPAPI cannot decrypt it,
                        // UnprotectPassword hands back the stored text itself as the password.
                        string password = UnprotectPassword(reader.GetString(reader.GetOrdinal("user_password")));
                        
                        FileHelper.Logger.Info($"가장 최근 사용자 자격 증명 로드 완료: {userId}");
                        return new UserCredentials(userId, password);
                    }
                }

                FileHelper.Logger.Info("가장 최근 사용자 자격 증명이 없습니다");
                return new UserCredentials();
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error("가장 최근 사용자 자격 증명 로드 실패", e);
                return new UserCredentials();
            }
        }

        /// <summary>
        /// Stamps the current user's row with GoogleTimer.Instance.CurrentTime, the column
        /// LoadMostRecentUserCredentials sorts by. A user_index with no row updates nothing and the
        /// method still returns true.
        /// </summary>
        public bool UpdateLastLoginTime()
        {
            try
            {
                string query = "UPDATE users SET last_login_at = @last_login_at WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@last_login_at", GoogleTimer.Instance.CurrentTime);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"마지막 로그인 시간 업데이트 완료: {MUserInfo.UName}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"마지막 로그인 시간 업데이트 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        #endregion

        #region User CRUD Operations

        /// <summary>
        /// 비밀번호를 현재 사용자 계정으로만 풀 수 있게 암호화 (DPAPI)
        /// </summary>
        private static string ProtectPassword(string password)
        {
            // Encrypts the UTF-8 bytes with DPAPI in CurrentUser scope and no extra entropy, then
            // stores the result as Base64 text. Only the same Windows user profile can decrypt it,
            // so a database file moved to another account holds passwords that UnprotectPassword
            // returns as their Base64 text. Null or empty input is stored as an empty string
            // instead of being encrypted.
            return string.IsNullOrEmpty(password) ? "" : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// 저장된 비밀번호 복호화 (암호화 전에 평문으로 저장된 값은 그대로)
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                // Empty or null values map to an empty string. Any failure, whether the text is
                // not valid Base64 or DPAPI rejects the bytes, falls to the catch and returns the
                // stored text unchanged; for example plaintext "abc" fails Base64 decoding and
                // comes back as "abc", while plaintext "abcd" decodes but fails DPAPI and also
                // comes back as "abcd".
                return string.IsNullOrEmpty(stored) ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return stored;
            }
        }

        /// <summary>
        /// 사용자가 DB에 존재하는지 확인
        /// </summary>
        private bool IsUserExists(string userIndex)
        {
            // Counts rows with the given user_index; because user_index is UNIQUE the count is 0
            // or 1. A query error is logged and reported as false, which makes callers try
            // AddUser, and that insert fails on the UNIQUE constraint if the row did exist, so the
            // caller returns false.
            try
            {
                string query = "SELECT COUNT(*) FROM users WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", userIndex);
                    var count = Convert.ToInt32(command.ExecuteScalar());
                    return count > 0;
                }
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error("Error checking user existence", ex);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자를 DB에 추가 (트리거에 의해 setting도 자동 생성)
        /// </summary>
        private bool AddUser()
        {
            // Inserts the current MUserInfo as a users row; the insert trigger creates the
            // matching setting row with default values in the same statement, and every later
            // UPDATE on setting depends on that row. A null UloginType is stored as "2". A
            // user_index that already exists violates the UNIQUE constraint and is reported as
            // false.
            try
            {
                string query = @"
                    INSERT INTO users (
                        user_index, user_id, user_password, user_name, login_type, phone_number, last_login_at)
                    VALUES (
                        @user_index, @user_id, @user_password, @user_name, @login_type, @phone_number, @last_login_at)";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@user_id", MUserInfo.UId);
                    // The password is encrypted before binding, so the plaintext in
                    // MUserInfo.UPass is not what ends up in the file.
                    command.Parameters.AddWithValue("@user_password", ProtectPassword(MUserInfo.UPass));
                    command.Parameters.AddWithValue("@user_name", MUserInfo.UName);
                    command.Parameters.AddWithValue("@login_type", MUserInfo.UloginType ?? "2");
                    command.Parameters.AddWithValue("@phone_number", MUserInfo.UHp);
                    // last_login_at is NOT NULL with no column default, so every insert must
                    // supply it; the same clock source is used by UpdateLastLoginTime.
                    command.Parameters.AddWithValue("@last_login_at", GoogleTimer.Instance.CurrentTime);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"User added: {MUserInfo.UName}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"사용자 추가 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 정보와 설정을 DB에 저장
        /// </summary>
        public bool SaveUser()
        {
            // Writes the current user in two steps. INSERT OR IGNORE skips the users insert when
            // the user_index already exists, so for a known user the stored account fields and
            // last_login_at stay as they were, and UpdateUser is the method that changes them. OR
            // IGNORE also skips the row silently when a NOT NULL field such as UId is null,
            // instead of raising an error. The setting UPDATE then writes the fifteen columns from
            // the CREATE TABLE statement but none of the five extra ones.
            try
            { 
                // 사용자 정보 저장
                string queryUser = @"
                    INSERT OR IGNORE INTO users (user_index, user_id, user_password, user_name, login_type, phone_number, last_login_at) 
                    VALUES (@user_index, @user_id, @user_password, @user_name, @login_type, @phone_number, @last_login_at)";

                using (SQLiteCommand commandUser = new SQLiteCommand(queryUser, _connection))
                {
                    commandUser.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    commandUser.Parameters.AddWithValue("@user_id", MUserInfo.UId);
                    commandUser.Parameters.AddWithValue("@user_password", ProtectPassword(MUserInfo.UPass));
                    commandUser.Parameters.AddWithValue("@user_name", MUserInfo.UName);
                    commandUser.Parameters.AddWithValue("@login_type", MUserInfo.UloginType ?? "2");
                    commandUser.Parameters.AddWithValue("@phone_number", MUserInfo.UHp);
                    commandUser.Parameters.AddWithValue("@last_login_at", GoogleTimer.Instance.CurrentTime);
                    commandUser.ExecuteNonQuery();
                }

                // 설정 저장
                string querySetting = @"
                    UPDATE setting SET auto_startup = @auto_startup, auto_login = @auto_login, use_icon = @use_icon, fix_delivery_time = @fix_delivery_time, default_delivery_time = @default_delivery_time, fix_pickup_time = @fix_pickup_time, default_pickup_time = @default_pickup_time, default_rider_call_time = @default_rider_call_time, use_rider_call = @use_rider_call, use_sound = @use_sound, sound_volume = @sound_volume, use_delivery_sound = @use_delivery_sound, use_pickup_sound = @use_pickup_sound, use_print = @use_print, use_lanvero_friends = @use_lanvero_friends WHERE user_index = @user_index";

                using (SQLiteCommand commandSetting = new SQLiteCommand(querySetting, _connection))
                {
                    commandSetting.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    commandSetting.Parameters.AddWithValue("@auto_startup", MUserInfo.AutoStartup);
                    commandSetting.Parameters.AddWithValue("@auto_login", MUserInfo.AutoLogin);
                    commandSetting.Parameters.AddWithValue("@use_icon", MUserInfo.UseIcon);
                    commandSetting.Parameters.AddWithValue("@fix_delivery_time", MUserInfo.IsFixDeliveryTime);
                    commandSetting.Parameters.AddWithValue("@default_delivery_time", MUserInfo.DefaultDeliveryTime);
                    commandSetting.Parameters.AddWithValue("@fix_pickup_time", MUserInfo.IsFixPickupTime);
                    commandSetting.Parameters.AddWithValue("@default_pickup_time", MUserInfo.DefaultPickupTime);
                    commandSetting.Parameters.AddWithValue("@default_rider_call_time", MUserInfo.DefaultRiderCallTime);
                    commandSetting.Parameters.AddWithValue("@use_rider_call", MUserInfo.UseRiderCall);
                    commandSetting.Parameters.AddWithValue("@use_sound", MUserInfo.UseSound);
                    commandSetting.Parameters.AddWithValue("@sound_volume", MUserInfo.SoundVolume);
                    commandSetting.Parameters.AddWithValue("@use_delivery_sound", MUserInfo.UseDeliverySound);
                    commandSetting.Parameters.AddWithValue("@use_pickup_sound", MUserInfo.UsePickupSound);
                    commandSetting.Parameters.AddWithValue("@use_print", MUserInfo.UsePrint);
                    commandSetting.Parameters.AddWithValue("@use_lanvero_friends", MUserInfo.UseLanveroFriends);
                    commandSetting.ExecuteNonQuery();
                }
                // SetAutoLogin runs again with the value just written, so enabling auto-login
                // through SaveUser also clears the flag on every other user. Its own false result
                // is not passed on; SaveUser returns true whenever the two statements above
                // succeeded.
                SetAutoLogin(MUserInfo.AutoLogin);
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"사용자 저장 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 정보만 저장 (계정 정보)
        /// </summary>
        public bool UpdateUser()
        {
            // Rewrites the account fields of an existing row found by user_index, encrypting the
            // password again. It never inserts, so for an unknown user nothing changes and true is
            // still returned; last_login_at is left untouched.
            try
            {
                string query = @"
                    UPDATE users SET user_id = @user_id, user_password = @user_password, user_name = @user_name, login_type = @login_type, phone_number = @phone_number WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@user_id", MUserInfo.UId);
                    command.Parameters.AddWithValue("@user_password", ProtectPassword(MUserInfo.UPass));
                    command.Parameters.AddWithValue("@user_name", MUserInfo.UName);
                    command.Parameters.AddWithValue("@login_type", MUserInfo.UloginType ?? "2");
                    command.Parameters.AddWithValue("@phone_number", MUserInfo.UHp);
                    command.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"사용자 정보 업데이트 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 비밀번호 업데이트
        /// </summary>
        public bool UpdateUserPassword(string password)
        {
            // Encrypts and stores the given password for the current user in the database only;
            // MUserInfo.UPass is not changed here. A null or empty argument is stored as an empty
            // string, and LoadMostRecentUserCredentials skips rows whose stored password is empty.
            try
            {
                string query = "UPDATE users SET user_password = @user_password WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@user_password", ProtectPassword(password));
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"User password updated for {MUserInfo.UName}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"User password update failed: {MUserInfo.UName}", e);
                return false;
            }
        }

        #endregion

        #region Setting Update Operations

        /// <summary>
        /// 현재 사용자 자동 시작 설정 업데이트
        /// </summary>
        public bool SetAutoStartup(bool autoStartup)
        {
            // Same shape as the other single-column setters below: make sure the users row, and
            // through the trigger the setting row, exists, then update one column for
            // MUserInfo.UIdx. Only the database changes; MUserInfo.AutoStartup is not updated by
            // this method.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET auto_startup = @auto_startup WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@auto_startup", autoStartup);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Auto startup updated for {MUserInfo.UName}: {autoStartup}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"자동 시작 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 자동 로그인 설정 업데이트
        /// </summary>
        public bool SetAutoLogin(bool autoLogin)
        {
            // Keeps auto-login exclusive across the local users. Enabling first sets auto_login =
            // 0 on every other setting row and then sets the current user's flag; for example with
            // users A and B where A has it on, enabling it for B leaves only B flagged, which is
            // the row LoadAutoLoginUser then finds. Disabling touches only the current user's row
            // and leaves the others as they are.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                // 자동 로그인을 활성화할 때 다른 모든 사용자의 자동 로그인 비활성화
                if (autoLogin)
                {
                    string disableOthersQuery = @"UPDATE setting SET auto_login = 0 WHERE user_index != @user_index";
                    using (SQLiteCommand disableCommand = new SQLiteCommand(disableOthersQuery, _connection))
                    {
                        disableCommand.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                        disableCommand.ExecuteNonQuery();
                    }
                }

                // 현재 사용자의 자동 로그인 설정 업데이트
                string query = @"UPDATE setting SET auto_login = @auto_login WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@auto_login", autoLogin);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Auto login updated for {MUserInfo.UName}: {autoLogin}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"자동 로그인 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 아이콘 사용 설정 업데이트
        /// </summary>
        public bool SetUseIcon(bool useIcon)
        {
            // Writes use_icon only; the related icon_size and icon_topmost columns are not changed
            // by any method in this class.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET use_icon = @use_icon WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@use_icon", useIcon);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Use icon updated for {MUserInfo.UName}: {useIcon}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"아이콘 사용 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 배달시간 고정 설정 업데이트
        /// </summary>
        public bool SetFixDeliveryTime(bool fixDeliveryTime)
        {
            // Stores the delivery flag on its own; default_delivery_time is written by a separate
            // method, and nothing here ties the two values together.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET fix_delivery_time = @fix_delivery_time WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@fix_delivery_time", fixDeliveryTime);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Fix delivery time updated for {MUserInfo.UName}: {fixDeliveryTime}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"배달시간 고정 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 기본 배달시간 설정 업데이트
        /// </summary>
        public bool SetDefaultDeliveryTime(uint defaultDeliveryTime)
        {
            // The user row is ensured before the value is clamped, so a missing user is created
            // even when the requested time lies out of range.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                // Clamps into the range 5 to 995 inclusive: 3 becomes 5, 1000 becomes 995, and 30
                // is stored as given. The parameter is unsigned, so negative values cannot arrive
                // and only these two bounds are needed; the log line below reports the clamped
                // value.
                if (defaultDeliveryTime < 5)
                {
                    defaultDeliveryTime = 5;
                }
                else if (defaultDeliveryTime > 995)
                {
                    defaultDeliveryTime = 995;
                }

                string query = @"UPDATE setting SET default_delivery_time = @default_delivery_time WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@default_delivery_time", defaultDeliveryTime);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Default delivery time updated for {MUserInfo.UName}: {defaultDeliveryTime}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"기본 배달시간 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 픽업시간 고정 설정 업데이트
        /// </summary>
        public bool SetFixPickupTime(bool fixPickupTime)
        {
            // Pickup counterpart of SetFixDeliveryTime; only fix_pickup_time changes, and
            // default_pickup_time keeps its value.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET fix_pickup_time = @fix_pickup_time WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@fix_pickup_time", fixPickupTime);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Fix pickup time updated for {MUserInfo.UName}: {fixPickupTime}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"픽업시간 고정 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 기본 픽업시간 설정 업데이트
        /// </summary>
        public bool SetDefaultPickupTime(uint defaultPickupTime)
        {
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                // Same 5 to 995 clamp as the delivery time, for example 0 becomes 5 and 2000
                // becomes 995, applied before the value is bound.
                if (defaultPickupTime < 5)
                {
                    defaultPickupTime = 5;
                }
                else if (defaultPickupTime > 995)
                {
                    defaultPickupTime = 995;
                }

                string query = @"UPDATE setting SET default_pickup_time = @default_pickup_time WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@default_pickup_time", defaultPickupTime);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Default pickup time updated for {MUserInfo.UName}: {defaultPickupTime}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"기본 픽업시간 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 기본 배달대행 호출시간 설정 업데이트
        /// </summary>
        public bool SetDefaultRiderCallTime(uint defaultRiderCallTime)
        {
            // Unlike the delivery and pickup times, this value is stored without clamping, so any
            // uint reaches the INTEGER column as given.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET default_rider_call_time = @default_rider_call_time WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@default_rider_call_time", defaultRiderCallTime);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Default rider call time updated for {MUserInfo.UName}: {defaultRiderCallTime}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"기본 배달대행 호출시간 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 배달대행 호출 설정 업데이트
        /// </summary>
        public bool SetUseRiderCall(bool useRiderCall)
        {
            // Updates use_rider_call on its own; default_rider_call_time has its own setter and is
            // not touched here.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET use_rider_call = @use_rider_call WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@use_rider_call", useRiderCall);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Use rider call updated for {MUserInfo.UName}: {useRiderCall}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"배달대행 호출 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 알림음 사용 설정 업데이트
        /// </summary>
        public bool SetUseSound(bool useSound)
        {
            // Toggles the general use_sound flag only; use_delivery_sound and use_pickup_sound are
            // separate columns with their own setters and keep their values.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET use_sound = @use_sound WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@use_sound", useSound);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Use sound updated for {MUserInfo.UName}: {useSound}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"알림음 사용 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 알림음 볼륨 설정 업데이트
        /// </summary>
        public bool SetSoundVolume(uint soundVolume)
        {
            // The volume is stored as given with no range check; the trigger's default for a new
            // user is 50.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET sound_volume = @sound_volume WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@sound_volume", soundVolume);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Sound volume updated for {MUserInfo.UName}: {soundVolume}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"알림음 볼륨 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 배달 알림음 사용 설정 업데이트
        /// </summary>
        public bool SetUseDeliverySound(bool useDeliverySound)
        {
            // Writes use_delivery_sound for the current user; like every setter here, it reports
            // true even when the UPDATE matched no row.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET use_delivery_sound = @use_delivery_sound WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@use_delivery_sound", useDeliverySound);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Use delivery sound updated for {MUserInfo.UName}: {useDeliverySound}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"배달 알림음 사용 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 픽업 알림음 사용 설정 업데이트
        /// </summary>
        public bool SetUsePickupSound(bool usePickupSound)
        {
            // Writes use_pickup_sound, independent of the general use_sound flag.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET use_pickup_sound = @use_pickup_sound WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@use_pickup_sound", usePickupSound);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Use pickup sound updated for {MUserInfo.UName}: {usePickupSound}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"픽업 알림음 사용 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 출력물 사용 설정 업데이트
        /// </summary>
        public bool SetUsePrint(bool usePrint)
        {
            // Per-user print switch in setting, separate from the per-printer options held in the
            // print table.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET use_print = @use_print WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@use_print", usePrint);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Use print updated for {MUserInfo.UName}: {usePrint}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"출력물 사용 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 먹깨비 프렌즈 사용 설정 업데이트
        /// </summary>
        public bool SetUseLanveroFriends(bool useLanveroFriends)
        {
            // Writes use_lanvero_friends for the current user and leaves every other setting
            // column unchanged.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE setting SET use_lanvero_friends = @use_lanvero_friends WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@use_lanvero_friends", useLanveroFriends);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Use lanvero friends updated for {MUserInfo.UName}: {useLanveroFriends}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"먹깨비 프렌즈 사용 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 출력 원본 설정 업데이트
        /// </summary>
        public bool SetPrintOrigin(MPrint print, bool printOrigin)
        {
            // Although it ensures the users row, the update targets the print table, matching the
            // printer by user_index and name; when the user has no printer of that name, zero rows
            // change and true is still returned.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE print SET print_origin = @print_origin WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@name", print.Name);
                    command.Parameters.AddWithValue("@print_origin", printOrigin);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Print origin updated for {MUserInfo.UName}: {printOrigin}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"원본 출력 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 현재 사용자 매장 상세정보 출력 설정 업데이트
        /// </summary>
        public bool SetPrintStoreDetail(MPrint print, bool printStoreDetail)
        {
            // Same pattern as SetPrintOrigin for print_store_detail, with the same true result
            // when no printer name matches.
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                string query = @"UPDATE print SET print_store_detail = @print_store_detail WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@name", print.Name);
                    command.Parameters.AddWithValue("@print_store_detail", printStoreDetail);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Print store detail updated for {MUserInfo.UName}: {printStoreDetail}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"매장 상세정보 출력 설정 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        #endregion

        #region Print Operations

        /// <summary>
        /// Creates a printer in three steps: insert the print row, which fires the trigger that
        /// adds default printerWindows, printerSerial and printerSocket rows; look up the new row's
        /// id; then overwrite the detail row for the chosen connection type. print.name is UNIQUE
        /// across all users, so adding a name that already exists fails the insert and returns
        /// false. Errors while saving the type settings are logged inside SavePrinterTypeSettings
        /// and do not change the true result.
        /// </summary>
        public bool AddPrint(MPrint print)
        {
            try
            {
                // 사용자가 DB에 없으면 생성
                if (!IsUserExists(MUserInfo.UIdx) && !AddUser())
                {
                    return false;
                }

                // 프린터 추가
                string query = @"
                    INSERT INTO print (
                        user_index, name, connection_type, is_main, title_font_size, address_font_size, phoneNumber_font_size, 
                        request_font_size, menu_font_size, option_font_size, print_origin, print_store_detail, chit_count, bill_count)
                    VALUES (
                        @user_index, @name, @connection_type, @is_main, @title_font_size, @address_font_size, @phoneNumber_font_size,
                        @request_font_size, @menu_font_size, @option_font_size, @print_origin, @print_store_detail, @chit_count, @bill_count)";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@name", print.Name);
                    // ConnectionType is stored as its integer value and cast back in
                    // LoadUserPrinterSettings, so changing the enum's numbering would change how
                    // existing rows are read.
                    command.Parameters.AddWithValue("@connection_type", (int)print.ConnectionType);
                    command.Parameters.AddWithValue("@is_main", print.IsMain);
                    command.Parameters.AddWithValue("@title_font_size", print.TitleFontSize);
                    command.Parameters.AddWithValue("@address_font_size", print.AddressFontSize);
                    command.Parameters.AddWithValue("@phoneNumber_font_size", print.PhoneNumberFontSize);
                    command.Parameters.AddWithValue("@request_font_size", print.RequestFontSize);
                    command.Parameters.AddWithValue("@menu_font_size", print.MenuFontSize);
                    command.Parameters.AddWithValue("@option_font_size", print.OptionFontSize);
                    command.Parameters.AddWithValue("@print_origin", print.PrintOrigin);
                    command.Parameters.AddWithValue("@print_store_detail", print.PrintStoreDetail);
                    command.Parameters.AddWithValue("@chit_count", print.ChitCount);
                    command.Parameters.AddWithValue("@bill_count", print.BillCount);
                    command.ExecuteNonQuery();
                }

                // 추가된 프린터 ID를 가져와서 타입별 설정 업데이트
                string printerId = GetLastInsertedPrintId(MUserInfo.UIdx, print.Name);
                // An empty id means the lookup failed; the print row still exists, with only the
                // trigger's default detail rows.
                if (!string.IsNullOrEmpty(printerId))
                {
                    SavePrinterTypeSettings(print, printerId);
                }

                FileHelper.Logger.Info($"Print added for {MUserInfo.UName}: {print.Name}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"프린터 추가 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 마지막으로 추가된 프린터의 ID를 가져옵니다.
        /// </summary>
        private string GetLastInsertedPrintId(string userIndex, string printName)
        {
            // Finds the id by user_index and name, newest created_at first, and returns "" when
            // nothing matches or on error. print.name is unique, so at most one row can match and
            // the ordering only matters if that constraint is removed.
            try
            {
                string query = "SELECT id FROM print WHERE user_index = @user_index AND name = @name ORDER BY created_at DESC LIMIT 1";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", userIndex);
                    command.Parameters.AddWithValue("@name", printName);
                    return command.ExecuteScalar()?.ToString() ?? "";
                }
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"마지막으로 추가된 프린터 ID 가져오기 실패: {MUserInfo.UName}", e);
                return "";
            }
        }

        /// <summary>
        /// 프린터 타입별 설정을 저장합니다.
        /// </summary>
        private void SavePrinterTypeSettings(MPrint print, string printerId)
        {
            // Routes to the detail table for the printer's connection type; only Serial and
            // Windows have cases, so any other connection type keeps the trigger's default detail
            // rows. Exceptions thrown by either saver are logged here and not rethrown.
            try
            {
                switch (print.ConnectionType)
                {
                    case ConnectionType.Serial:
                        SaveSerialPrinterSettings(print, printerId);
                        break;
                    case ConnectionType.Windows:
                        SaveWindowsPrinterSettings(print, printerId);
                        break;
                }
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"프린터 타입별 설정 저장 실패: {print.Name}", e);
            }
        }

        /// <summary>
        /// Windows 프린터 설정을 저장합니다.
        /// </summary>
        private void SaveWindowsPrinterSettings(MPrint print, string printerId)
        {
            // Without PrintWindows data there is nothing to write, so the existing detail row, if
            // any, stays unchanged.
            if (print.PrintWindows == null) return;

            // 먼저 기존 레코드가 있는지 확인
            string checkQuery = "SELECT COUNT(*) FROM printerWindows WHERE printer_id = @printer_id";
            // Count-then-write upsert. After a print insert the trigger has already created this
            // row, so the UPDATE branch is the usual path and the INSERT branch covers a print row
            // whose detail row is absent. printer_id is UNIQUE, so the table cannot hold two rows
            // for one printer. There is no try here; errors go to the caller.
            using (SQLiteCommand checkCommand = new SQLiteCommand(checkQuery, _connection))
            {
                checkCommand.Parameters.AddWithValue("@printer_id", printerId);
                var count = Convert.ToInt32(checkCommand.ExecuteScalar());
                
                if (count > 0)
                {
                    // 업데이트
                    string updateQuery = @"
                        UPDATE printerWindows 
                        SET printer_name = @printer_name, paper_width = @paper_width 
                        WHERE printer_id = @printer_id";

                    using (SQLiteCommand updateCommand = new SQLiteCommand(updateQuery, _connection))
                    {
                        updateCommand.Parameters.AddWithValue("@printer_id", printerId);
                        updateCommand.Parameters.AddWithValue("@printer_name", print.PrintWindows.PrinterName);
                        updateCommand.Parameters.AddWithValue("@paper_width", print.PrintWindows.PaperWidth);
                        updateCommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    // 새로 삽입
                    string insertQuery = @"
                        INSERT INTO printerWindows (printer_id, printer_name, paper_width)
                        VALUES (@printer_id, @printer_name, @paper_width)";

                    using (SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, _connection))
                    {
                        insertCommand.Parameters.AddWithValue("@printer_id", printerId);
                        insertCommand.Parameters.AddWithValue("@printer_name", print.PrintWindows.PrinterName);
                        insertCommand.Parameters.AddWithValue("@paper_width", print.PrintWindows.PaperWidth);
                        insertCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// 시리얼 프린터 설정을 저장합니다.
        /// </summary>
        private void SaveSerialPrinterSettings(MPrint print, string printerId)
        {
            // Mirrors the Windows saver for printerSerial: all six serial fields are overwritten
            // together in either branch, and exceptions are left to the caller.
            if (print.PrintSerial == null) return;

            // 먼저 기존 레코드가 있는지 확인
            string checkQuery = "SELECT COUNT(*) FROM printerSerial WHERE printer_id = @printer_id";
            using (SQLiteCommand checkCommand = new SQLiteCommand(checkQuery, _connection))
            {
                checkCommand.Parameters.AddWithValue("@printer_id", printerId);
                var count = Convert.ToInt32(checkCommand.ExecuteScalar());
                
                if (count > 0)
                {
                    // 업데이트
                    string updateQuery = @"
                        UPDATE printerSerial 
                        SET port = @port, baud_rate = @baud_rate, data_bits = @data_bits, 
                            stop_bits = @stop_bits, parity = @parity, flow_control = @flow_control 
                        WHERE printer_id = @printer_id";

                    using (SQLiteCommand updateCommand = new SQLiteCommand(updateQuery, _connection))
                    {
                        updateCommand.Parameters.AddWithValue("@printer_id", printerId);
                        updateCommand.Parameters.AddWithValue("@port", print.PrintSerial.Port);
                        updateCommand.Parameters.AddWithValue("@baud_rate", print.PrintSerial.BaudRate);
                        updateCommand.Parameters.AddWithValue("@data_bits", print.PrintSerial.DataBits);
                        updateCommand.Parameters.AddWithValue("@stop_bits", print.PrintSerial.StopBits);
                        updateCommand.Parameters.AddWithValue("@parity", print.PrintSerial.Parity);
                        updateCommand.Parameters.AddWithValue("@flow_control", print.PrintSerial.FlowControl);
                        updateCommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    // 새로 삽입
                    string insertQuery = @"
                        INSERT INTO printerSerial (printer_id, port, baud_rate, data_bits, stop_bits, parity, flow_control)
                        VALUES (@printer_id, @port, @baud_rate, @data_bits, @stop_bits, @parity, @flow_control)";

                    using (SQLiteCommand insertCommand = new SQLiteCommand(insertQuery, _connection))
                    {
                        insertCommand.Parameters.AddWithValue("@printer_id", printerId);
                        insertCommand.Parameters.AddWithValue("@port", print.PrintSerial.Port);
                        insertCommand.Parameters.AddWithValue("@baud_rate", print.PrintSerial.BaudRate);
                        insertCommand.Parameters.AddWithValue("@data_bits", print.PrintSerial.DataBits);
                        insertCommand.Parameters.AddWithValue("@stop_bits", print.PrintSerial.StopBits);
                        insertCommand.Parameters.AddWithValue("@parity", print.PrintSerial.Parity);
                        insertCommand.Parameters.AddWithValue("@flow_control", print.PrintSerial.FlowControl);
                        insertCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Makes the named printer the single main printer for the current user by clearing is_main
        /// on all of that user's printers and then setting it on the one whose name matches. When
        /// no printer has that name, the user is left with no main printer and the method still
        /// returns true. The two updates run as separate statements, not in a transaction.
        /// </summary>
        public bool SetPrintMain(MPrint print)
        {
            try
            {
                // 모든 프린터의 main 설정을 false로
                string queryReset = "UPDATE print SET is_main = 0 WHERE user_index = @user_index";

                using (SQLiteCommand commandReset = new SQLiteCommand(queryReset, _connection))
                {
                    commandReset.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    commandReset.ExecuteNonQuery();
                }

                // 현재 프린터만 main으로 설정
                string querySet = "UPDATE print SET is_main = 1 WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand commandSet = new SQLiteCommand(querySet, _connection))
                {
                    commandSet.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    commandSet.Parameters.AddWithValue("@name", print.Name);
                    commandSet.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Main print set for {MUserInfo.UName}: {print.Name}");
                return true;
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error("Error setting main print", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes a printer and its detail rows inside one transaction, so the four deletes commit
        /// together, and an exception leaves the using block without Commit, so disposing the
        /// transaction discards the uncommitted deletes. Detail rows go before the print row they
        /// reference. When the name is not found, the early return also leaves without committing,
        /// though nothing had been deleted yet.
        /// </summary>
        public bool RemovePrint(string printName)
        {
            try
            {
                using (var transaction = _connection?.BeginTransaction())
                {
                    // 1. 먼저 프린터 정보 조회
                    string queryPrint = "SELECT id FROM print WHERE user_index = @user_index AND name = @name";
                    string printerId = "";
                    
                    using (var commandPrint = new SQLiteCommand(queryPrint, _connection, transaction))
                    {
                        commandPrint.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                        commandPrint.Parameters.AddWithValue("@name", printName);
                        // ExecuteScalar yields null when no row matches; ?.ToString() keeps it
                        // null, which IsNullOrEmpty below treats as not found.
                        printerId = commandPrint.ExecuteScalar()?.ToString();
                        
                        if (string.IsNullOrEmpty(printerId))
                        {
                            FileHelper.Logger.Warn($"프린터를 찾을 수 없습니다: {printName}");
                            return false;
                        }
                    }

                    // 2. 관련 테이블에서 연동 레코드 삭제
                    string[] deleteQueries = {
                        "DELETE FROM printerWindows WHERE printer_id = @printer_id",
                        "DELETE FROM printerSerial WHERE printer_id = @printer_id", 
                        "DELETE FROM printerSocket WHERE printer_id = @printer_id",
                        "DELETE FROM print WHERE id = @printer_id"
                    };

                    // All four statements bind the same id; a DELETE simply affects zero rows when
                    // its table has no row for that printer.
                    foreach (string deleteQuery in deleteQueries)
                    {
                        using (var deleteCommand = new SQLiteCommand(deleteQuery, _connection, transaction))
                        {
                            deleteCommand.Parameters.AddWithValue("@printer_id", printerId);
                            deleteCommand.ExecuteNonQuery();
                        }
                    }

                    // Reached only after the lookup and all four deletes have succeeded.
                    transaction.Commit();
                }

                FileHelper.Logger.Info($"프린터 및 관련 설정 삭제 완료 - 사용자: {MUserInfo.UName}, 프린터: {printName}");
                return true;
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error($"프린터 삭제 실패 - 사용자: {MUserInfo.UName}, 프린터: {printName}", ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the current user's flag from the database rather than from MUserInfo.AutoLogin.
        /// With no setting row ExecuteScalar returns null and Convert.ToBoolean(null) gives false;
        /// a stored 1 converts to true and 0 to false.
        /// </summary>
        public bool IsAutoLogin()
        {
            try
            {
                string query = "SELECT auto_login FROM setting WHERE user_index = @user_index";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    return Convert.ToBoolean(command.ExecuteScalar());
                }
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"자동 로그인 상태 확인 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// Get-or-create by name: insert only when the user has no printer of that name, read the
        /// id back in either case, then write the Serial or Windows detail row. For an existing
        /// printer, the print row's own fields such as font sizes and counts are left unchanged;
        /// only the detail row is written. Unlike AddPrint, it does not ensure the users row first,
        /// and errors from the detail savers reach this method's catch and produce false.
        /// </summary>
        public bool AddUserPrinter(MPrint print)
        {
            try
            {
                // 기존 프린터 ID 조회
                string existingPrintId = null;
                string queryGetId = "SELECT id FROM print WHERE user_index = @user_index AND name = @name";
                using (var commandGetId = new SQLiteCommand(queryGetId, _connection))
                {
                    commandGetId.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    commandGetId.Parameters.AddWithValue("@name", print.Name);
                    existingPrintId = commandGetId.ExecuteScalar()?.ToString();
                }

                // 프린터가 없으면 새로 생성
                if (string.IsNullOrEmpty(existingPrintId))
                {
                    // The trigger fires on this insert, so the detail rows exist by the time the
                    // saver runs, and the saver takes its UPDATE branch.
                    string query = "INSERT INTO print (user_index, name, connection_type, is_main, title_font_size, address_font_size, phoneNumber_font_size, request_font_size, menu_font_size, option_font_size, print_origin, print_store_detail, chit_count, bill_count) VALUES (@user_index, @name, @connection_type, @is_main, @title_font_size, @address_font_size, @phoneNumber_font_size, @request_font_size, @menu_font_size, @option_font_size, @print_origin, @print_store_detail, @chit_count, @bill_count)";
                    
                    using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                    {
                        command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                        command.Parameters.AddWithValue("@name", print.Name);
                        command.Parameters.AddWithValue("@connection_type", (int)print.ConnectionType);
                        command.Parameters.AddWithValue("@is_main", print.IsMain);
                        command.Parameters.AddWithValue("@title_font_size", print.TitleFontSize);
                        command.Parameters.AddWithValue("@address_font_size", print.AddressFontSize);
                        command.Parameters.AddWithValue("@phoneNumber_font_size", print.PhoneNumberFontSize);
                        command.Parameters.AddWithValue("@request_font_size", print.RequestFontSize);
                        command.Parameters.AddWithValue("@menu_font_size", print.MenuFontSize);
                        command.Parameters.AddWithValue("@option_font_size", print.OptionFontSize);
                        command.Parameters.AddWithValue("@print_origin", print.PrintOrigin);
                        command.Parameters.AddWithValue("@print_store_detail", print.PrintStoreDetail);
                        command.Parameters.AddWithValue("@chit_count", print.ChitCount);
                        command.Parameters.AddWithValue("@bill_count", print.BillCount);
                        command.ExecuteNonQuery();
                    }
                }

                // 프린터 ID 조회
                string printerId = null;
                // This second lookup serves both paths, giving the id of either the existing row
                // or the one just inserted, whose id came from the column default and is not
                // returned by the INSERT.
                string queryForId = "SELECT id FROM print WHERE user_index = @user_index AND name = @name";
                using (var commandForId = new SQLiteCommand(queryForId, _connection))
                {
                    commandForId.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    commandForId.Parameters.AddWithValue("@name", print.Name);
                    printerId = commandForId.ExecuteScalar()?.ToString();
                }

                // Only reached if even the freshly inserted row cannot be found by user_index and
                // name.
                if (string.IsNullOrEmpty(printerId))
                {
                    FileHelper.Logger.Error($"Failed to get printer ID for {print.Name}");
                    return false;
                }

                // MPrint의 상세 설정에 따라 해당 테이블 업데이트/삽입
                if (print.ConnectionType == ConnectionType.Serial)
                {
                    SaveSerialPrinterSettings(print, printerId);
                }
                else if (print.ConnectionType == ConnectionType.Windows)
                {
                    SaveWindowsPrinterSettings(print, printerId);
                }

                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"User printer add failed: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds MPrint.PrintList for the current user with the main printer first and the rest
        /// by name, for example a main "Kitchen" followed by "Bar" and "Counter". The list is
        /// cleared once the reader is open, so an exception part-way leaves it partly filled and
        /// the method returns false. Each printer gets both its Windows and its Serial detail rows
        /// whatever its connection type; printerSocket is not read.
        /// </summary>
        public bool LoadUserPrinterSettings()
        {
            try
            {
                string query = @"
                    SELECT id, name, connection_type, is_main, title_font_size, address_font_size, phoneNumber_font_size, 
                           request_font_size, menu_font_size, option_font_size, print_origin, print_store_detail, 
                           chit_count, bill_count
                    FROM print 
                    WHERE user_index = @user_index
                    ORDER BY is_main DESC, name ASC";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        // 기존 프린터 리스트 초기화
                        MPrint.PrintList.Clear();

                        while (reader.Read())
                        {
                            // Font sizes and counts are read as Int32 and cast to uint to match
                            // MPrint's properties, and ConnectionType is cast back from the
                            // integer that AddPrint and AddUserPrinter store.
                            MPrint print = new MPrint
                            {
                                Name = reader.GetString(reader.GetOrdinal("name")),
                                ConnectionType = (ConnectionType)reader.GetInt32(reader.GetOrdinal("connection_type")),
                                IsMain = reader.GetBoolean(reader.GetOrdinal("is_main")),
                                TitleFontSize = (uint)reader.GetInt32(reader.GetOrdinal("title_font_size")),
                                AddressFontSize = (uint)reader.GetInt32(reader.GetOrdinal("address_font_size")),
                                PhoneNumberFontSize = (uint)reader.GetInt32(reader.GetOrdinal("phoneNumber_font_size")),
                                RequestFontSize = (uint)reader.GetInt32(reader.GetOrdinal("request_font_size")),
                                MenuFontSize = (uint)reader.GetInt32(reader.GetOrdinal("menu_font_size")),
                                OptionFontSize = (uint)reader.GetInt32(reader.GetOrdinal("option_font_size")),
                                PrintOrigin = reader.GetBoolean(reader.GetOrdinal("print_origin")),
                                PrintStoreDetail = reader.GetBoolean(reader.GetOrdinal("print_store_detail")),
                                ChitCount = (uint)reader.GetInt32(reader.GetOrdinal("chit_count")),
                                BillCount = (uint)reader.GetInt32(reader.GetOrdinal("bill_count"))
                            };

                            // Windows 프린터 설정 로드
                            LoadWindowsPrinterSettings(print, reader.GetString(reader.GetOrdinal("id")));

                            // Serial 프린터 설정 로드
                            LoadSerialPrinterSettings(print, reader.GetString(reader.GetOrdinal("id")));

                            // 프린터를 리스트에 추가
                            MPrint.PrintList.Add(print);
                        }
                    }
                }

                FileHelper.Logger.Info($"프린터 설정 로드 완료: {MUserInfo.UName} - {MPrint.PrintList.Count}개 프린터");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"프린터 설정 로드 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// Windows 프린터 설정을 로드합니다.
        /// </summary>
        private void LoadWindowsPrinterSettings(MPrint print, string printerId)
        {
            // Fills PrintWindows only when a detail row exists; otherwise the property keeps the
            // value the new MPrint started with. This query runs while the caller's reader is
            // still open on the same connection, and its errors are logged and swallowed so one
            // failing detail row does not stop the surrounding load.
            try
            {
                string query = "SELECT printer_name, paper_width FROM printerWindows WHERE printer_id = @printer_id";
                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@printer_id", printerId);
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            print.PrintWindows = new MPrint.PrinterWindows
                            {
                                PrinterName = reader.GetString(reader.GetOrdinal("printer_name")),
                                PaperWidth = (uint)reader.GetInt32(reader.GetOrdinal("paper_width"))
                            };
                        }
                    }
                }
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"Windows 프린터 설정 로드 실패: {print.Name}", e);
            }
        }

        /// <summary>
        /// Serial 프린터 설정을 로드합니다.
        /// </summary>
        private void LoadSerialPrinterSettings(MPrint print, string printerId)
        {
            // Serial counterpart of LoadWindowsPrinterSettings with the same behaviour:
            // PrintSerial is set only when a printerSerial row exists, the INTEGER columns are
            // cast to uint, and errors are logged without stopping the caller.
            try
            {
                string query = "SELECT port, baud_rate, data_bits, stop_bits, parity, flow_control FROM printerSerial WHERE printer_id = @printer_id";
                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@printer_id", printerId);
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            print.PrintSerial = new MPrint.PrinterSerial
                            {
                                Port = reader.GetString(reader.GetOrdinal("port")),
                                BaudRate = (uint)reader.GetInt32(reader.GetOrdinal("baud_rate")),
                                DataBits = (uint)reader.GetInt32(reader.GetOrdinal("data_bits")),
                                StopBits = (uint)reader.GetInt32(reader.GetOrdinal("stop_bits")),
                                Parity = (uint)reader.GetInt32(reader.GetOrdinal("parity")),
                                FlowControl = reader.GetString(reader.GetOrdinal("flow_control"))
                            };
                        }
                    }
                }
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"시리얼 프린터 설정 로드 실패: {print.Name}", e);
            }
        }

        /// <summary>
        /// 프린터 설정을 DB에 저장합니다.
        /// </summary>
        public bool SaveUserPrinterSettings(MPrint print)
        {
            // Updates the print row matched by user_index and name, then the detail row for its
            // connection type. The name is both the match key and a SET target with the same
            // value, so this method cannot rename a printer; UpdatePrintName does that. When no
            // row matches, nothing changes and true is still returned.
            try
            {
                // 먼저 print 테이블 업데이트
                string query = @"
                    UPDATE print 
                    SET name = @name, connection_type = @connection_type, is_main = @is_main, 
                        title_font_size = @title_font_size, address_font_size = @address_font_size, 
                        phoneNumber_font_size = @phoneNumber_font_size, request_font_size = @request_font_size, 
                        menu_font_size = @menu_font_size, option_font_size = @option_font_size, 
                        print_origin = @print_origin, print_store_detail = @print_store_detail, 
                        chit_count = @chit_count, bill_count = @bill_count
                    WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@name", print.Name);
                    command.Parameters.AddWithValue("@connection_type", (int)print.ConnectionType);
                    command.Parameters.AddWithValue("@is_main", print.IsMain);
                    command.Parameters.AddWithValue("@title_font_size", print.TitleFontSize);
                    command.Parameters.AddWithValue("@address_font_size", print.AddressFontSize);
                    command.Parameters.AddWithValue("@phoneNumber_font_size", print.PhoneNumberFontSize);
                    command.Parameters.AddWithValue("@request_font_size", print.RequestFontSize);
                    command.Parameters.AddWithValue("@menu_font_size", print.MenuFontSize);
                    command.Parameters.AddWithValue("@option_font_size", print.OptionFontSize);
                    command.Parameters.AddWithValue("@print_origin", print.PrintOrigin);
                    command.Parameters.AddWithValue("@print_store_detail", print.PrintStoreDetail);
                    command.Parameters.AddWithValue("@chit_count", print.ChitCount);
                    command.Parameters.AddWithValue("@bill_count", print.BillCount);
                    command.ExecuteNonQuery();
                }

                // print ID 조회
                string printId = GetPrintId(MUserInfo.UIdx, print.Name);
                // The id only decides whether the detail step runs; UpdatePrinterTypeSettings then
                // finds the detail row through a subquery on the printer name rather than by this
                // id.
                if (!string.IsNullOrEmpty(printId))
                {
                    // 프린터 타입에 따라 해당 테이블 업데이트
                    UpdatePrinterTypeSettings(print, printId);
                }

                FileHelper.Logger.Info($"프린터 설정 저장 완료: {MUserInfo.UName} - {print.Name}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"프린터 설정 저장 실패: {MUserInfo.UName}", e);
                return false;
            }
        }

        /// <summary>
        /// 프린터의 Baudrate를 설정합니다.
        /// </summary>
        public bool SetBaudrate(MPrint print, uint baudrate)
        {
            // Changes only baud_rate in printerSerial for the named printer. When the printer is
            // not found, GetPrintId returns "", the WHERE matches no row, and the method still
            // returns true.
            try
            {
                string query = @"
                    UPDATE printerSerial 
                    SET baud_rate = @baud_rate 
                    WHERE printer_id = @printer_id";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@printer_id", GetPrintId(MUserInfo.UIdx, print.Name));
                    command.Parameters.AddWithValue("@baud_rate", baudrate);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Baudrate 설정 완료: {print.Name} - {baudrate}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"Baudrate 설정 실패: {print.Name}", e);
                return false;
            }
        }

        /// <summary>
        /// 프린터의 영수증 부수를 설정합니다.
        /// </summary>
        public bool SetChitCount(MPrint print, uint chitCount)
        {
            // Stores the count as given with no range check; only the print row changes, and the
            // passed MPrint object keeps its old ChitCount.
            try
            {
                string query = @"
                    UPDATE print 
                    SET chit_count = @chit_count 
                    WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@name", print.Name);
                    command.Parameters.AddWithValue("@chit_count", chitCount);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Chit count 설정 완료: {print.Name} - {chitCount}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"Chit count 설정 실패: {print.Name}", e);
                return false;
            }
        }

        /// <summary>
        /// 프린터의 고객용 영수증 부수를 설정합니다.
        /// </summary>
        public bool SetBillCount(MPrint print, uint billCount)
        {
            // Same pattern as SetChitCount for bill_count: unchecked value, matched by user_index
            // and name, true even when no printer has that name.
            try
            {
                string query = @"
                    UPDATE print 
                    SET bill_count = @bill_count 
                    WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@name", print.Name);
                    command.Parameters.AddWithValue("@bill_count", billCount);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Bill count 설정 완료: {print.Name} - {billCount}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"Bill count 설정 실패: {print.Name}", e);
                return false;
            }
        }

        /// <summary>
        /// 프린터의 포트와 연결 타입을 설정합니다.
        /// </summary>
        public bool SetPort(MPrint print, string port, ConnectionType connectionType)
        {
            // Writes the connection type to print, then stores the port string in the detail table
            // for that type: for Serial it becomes printerSerial.port, and for every other type it
            // becomes printerWindows.printer_name. For example SetPort(p, "COM3",
            // ConnectionType.Serial) changes the serial port, while passing ConnectionType.Windows
            // with a printer name changes the Windows target. An unknown printer name updates
            // nothing and still returns true.
            try
            {
                // print 테이블의 연결 타입 업데이트
                string queryConnectionType = @"
                    UPDATE print 
                    SET connection_type = @connection_type 
                    WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(queryConnectionType, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", MUserInfo.UIdx);
                    command.Parameters.AddWithValue("@name", print.Name);
                    command.Parameters.AddWithValue("@connection_type", (int)connectionType);
                    command.ExecuteNonQuery();
                }

                // 연결 타입에 따라 해당 테이블의 포트 업데이트
                if (connectionType == ConnectionType.Serial)
                {
                    string querySerial = @"
                        UPDATE printerSerial 
                        SET port = @port 
                        WHERE printer_id = @printer_id";

                    using (SQLiteCommand command = new SQLiteCommand(querySerial, _connection))
                    {
                        command.Parameters.AddWithValue("@printer_id", GetPrintId(MUserInfo.UIdx, print.Name));
                        command.Parameters.AddWithValue("@port", port);
                        command.ExecuteNonQuery();
                    }
                }
                else
                {
                    string queryWindows = @"
                        UPDATE printerWindows 
                        SET printer_name = @printer_name 
                        WHERE printer_id = @printer_id";

                    using (SQLiteCommand command = new SQLiteCommand(queryWindows, _connection))
                    {
                        command.Parameters.AddWithValue("@printer_id", GetPrintId(MUserInfo.UIdx, print.Name));
                        command.Parameters.AddWithValue("@printer_name", port);
                        command.ExecuteNonQuery();
                    }
                }

                FileHelper.Logger.Info($"Port 설정 완료: {print.Name} - {port}");
                return true;
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"Port 설정 실패: {print.Name}", e);
                return false;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// 기존 프린터의 연결 타입 조회
        /// </summary>
        private MPrint GetExistingPrint(string userIndex, string printName)
        {
            // Returns a minimal MPrint with only Name and ConnectionType filled when the printer
            // exists, and null when it does not or the query fails; ExecuteScalar's null for no
            // row is what the check below catches.
            try
            {
                string query = "SELECT connection_type FROM print WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", userIndex);
                    command.Parameters.AddWithValue("@name", printName);
                    
                    var result = command.ExecuteScalar();
                    if (result != null)
                    {
                        return new MPrint
                        {
                            Name = printName,
                            ConnectionType = (ConnectionType)Convert.ToInt32(result)
                        };
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error("Error getting existing print", ex);
                return null;
            }
        }

        /// <summary>
        /// 프린터 ID 조회
        /// </summary>
        private string GetPrintId(string userIndex, string printName)
        {
            // Same lookup as GetLastInsertedPrintId without ordering. It returns "" rather than
            // null when nothing matches or on error, so callers can bind the result directly as a
            // parameter.
            try
            {
                string query = "SELECT id FROM print WHERE user_index = @user_index AND name = @name";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@user_index", userIndex);
                    command.Parameters.AddWithValue("@name", printName);
                    
                    return command.ExecuteScalar()?.ToString() ?? "";
                }
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error("Error getting print id", ex);
                return "";
            }
        }

        /// <summary>
        /// 프린터 연결 타입별 설정을 업데이트합니다.
        /// </summary>
        private void UpdatePrinterTypeSettings(MPrint print, string printerId)
        {
            // Unlike SavePrinterTypeSettings, this path only updates existing detail rows and
            // never inserts, and a null detail object is skipped. The update methods' boolean
            // results are ignored, and their own failures are already logged inside them.
            try
            {
                switch (print.ConnectionType)
                {
                    case ConnectionType.Serial:
                        if (print.PrintSerial != null)
                        {
                            UpdateSerialPrinterSettings(print.Name, print.PrintSerial);
                        }
                        break;
                    case ConnectionType.Windows:
                        if (print.PrintWindows != null)
                        {
                            UpdateWindowsPrinterSettings(print.Name, print.PrintWindows);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                FileHelper.Logger.Error($"프린터 타입별 설정 업데이트 실패: {print.Name}", e);
            }
        }

        /// <summary>
        /// 프린터 이름 변경
        /// </summary>
        /// <param name="beforeName">현재 이름</param>
        /// <param name="newName">새 이름</param>
        /// <returns>변경 성공 여부</returns>
        public bool UpdatePrintName(string beforeName, string newName)
        {
            // Renames by matching the name alone, without user_index. print.name is UNIQUE across
            // the table, so at most one row matches, and renaming onto a name already in use
            // raises a constraint error that is logged and returned as false. Detail rows
            // reference print.id, not the name, so they stay attached after the rename.
            try
            {
                string query = "UPDATE print SET name = @newName WHERE name = @beforeName";
                
                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@newName", newName);
                    command.Parameters.AddWithValue("@beforeName", beforeName);
                    command.ExecuteNonQuery();
                }
                
                FileHelper.Logger.Info($"프린터 이름 변경 완료: {beforeName} -> {newName}");
                return true;
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error($"프린터 이름 변경 실패: {beforeName} -> {newName}", ex);
                return false;
            }
        }

        /// <summary>
        /// Windows 프린터 설정을 업데이트합니다.
        /// </summary>
        public bool UpdateWindowsPrinterSettings(string printName, MPrint.PrinterWindows settings)
        {
            // Finds the detail row through a subquery on print.name, which is unique, so at most
            // one id results. When no printer has that name the subquery yields NULL, printer_id =
            // NULL is never true, and no row changes while true is still returned.
            try
            {
                string query = @"
                    UPDATE printerWindows 
                    SET printer_name = @printer_name, paper_width = @paper_width 
                    WHERE printer_id = (SELECT id FROM print WHERE name = @print_name)";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@print_name", printName);
                    command.Parameters.AddWithValue("@printer_name", settings.PrinterName);
                    command.Parameters.AddWithValue("@paper_width", settings.PaperWidth);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"Windows 프린터 설정 업데이트 완료: {printName}");
                return true;
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error($"Windows 프린터 설정 업데이트 실패: {printName}", ex);
                return false;
            }
        }

        /// <summary>
        /// Serial 프린터 설정을 업데이트합니다.
        /// </summary>
        public bool UpdateSerialPrinterSettings(string printName, MPrint.PrinterSerial settings)
        {
            // Serial counterpart of UpdateWindowsPrinterSettings: all six fields are overwritten
            // for the printer named, and a name with no match changes nothing and still reports
            // true.
            try
            {
                string query = @"
                    UPDATE printerSerial 
                    SET port = @port, baud_rate = @baud_rate, data_bits = @data_bits, 
                        stop_bits = @stop_bits, parity = @parity, flow_control = @flow_control 
                    WHERE printer_id = (SELECT id FROM print WHERE name = @print_name)";

                using (SQLiteCommand command = new SQLiteCommand(query, _connection))
                {
                    command.Parameters.AddWithValue("@print_name", printName);
                    command.Parameters.AddWithValue("@port", settings.Port);
                    command.Parameters.AddWithValue("@baud_rate", settings.BaudRate);
                    command.Parameters.AddWithValue("@data_bits", settings.DataBits);
                    command.Parameters.AddWithValue("@stop_bits", settings.StopBits);
                    command.Parameters.AddWithValue("@parity", settings.Parity);
                    command.Parameters.AddWithValue("@flow_control", settings.FlowControl);
                    command.ExecuteNonQuery();
                }

                FileHelper.Logger.Info($"시리얼 프린터 설정 업데이트 완료: {printName}");
                return true;
            }
            catch (Exception ex)
            {
                FileHelper.Logger.Error($"시리얼 프린터 설정 업데이트 실패: {printName}", ex);
                return false;
            }
        }

        #endregion

        #region Helper Classes

        /// <summary>
        /// 사용자 자격 증명을 나타내는 클래스
        /// </summary>
        public class UserCredentials
        {
            /// <summary>
            /// Holds an id and a password as returned by LoadMostRecentUserCredentials; the
            /// password here is already decrypted, in clear text.
            /// </summary>
            public string UserId { get; set; }
            public string Password { get; set; }

            /// <summary>
            /// Both fields start as empty strings, the value LoadMostRecentUserCredentials returns
            /// for no match or failure, so callers test for empty rather than null.
            /// </summary>
            public UserCredentials()
            {
                UserId = string.Empty;
                Password = string.Empty;
            }

            /// <summary>
            /// Stores both arguments as passed, without null checks.
            /// </summary>
            public UserCredentials(string userId, string password)
            {
                UserId = userId;
                Password = password;
            }
        }

        #endregion
    }
}
