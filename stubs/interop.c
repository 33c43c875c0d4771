/* Stand-in for System.Data.SQLite's native SQLite.Interop (shipped for linux-x64 only): its *_interop
   entry points over libsqlite3; System.Data.SQLite.dll.config maps the hashed names. */
#include <sqlite3.h>
#include <string.h>

static const char *sized(const char *p, int *len) { *len = p ? (int)strlen(p) : 0; return p; }

static void last_rows_affected(sqlite3_context *c, int n, sqlite3_value **v)
{
    sqlite3_result_int(c, sqlite3_changes(sqlite3_context_db_handle(c)));
}

int open_interop(const char *file, const char *vfs, int flags, int ext, sqlite3 **db)
{
    int rc = sqlite3_open_v2(file, db, flags, vfs);
    if (rc == SQLITE_OK)
        sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    return rc;
}

const char *errmsg_interop(sqlite3 *db, int *len) { return sized(sqlite3_errmsg(db), len); }
const char *column_name_interop(sqlite3_stmt *s, int i, int *len) { return sized(sqlite3_column_name(s, i), len); }
const char *bind_parameter_name_interop(sqlite3_stmt *s, int i, int *len) { return sized(sqlite3_bind_parameter_name(s, i), len); }
const char *column_decltype_interop(sqlite3_stmt *s, int i, int *len) { return sized(sqlite3_column_decltype(s, i), len); }

const unsigned char *column_text_interop(sqlite3_stmt *s, int i, int *len)
{
    const unsigned char *p = sqlite3_column_text(s, i);
    *len = sqlite3_column_bytes(s, i);
    return p;
}

int prepare_interop(sqlite3 *db, const char *sql, int n, sqlite3_stmt **s, const char **rest, int *nrest)
{
    int rc = sqlite3_prepare_v2(db, sql, n, s, rest);
    *nrest = n - (int)(*rest - sql);
    return rc;
}
