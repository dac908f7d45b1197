/*
 * Stand-in for the native device library dssdk.dll, so that the wrappers in src/ run on a
 * machine without telephony boards. It does no telephony: it keeps what it is given, checks it,
 * and hands it back. The SMS driver loops every message sent to it back to the application.
 *
 * DSSDK_SIP_MESSAGE  names a text file taken as the SIP message received on the line.
 * DSSDK_SPEECH_RESULT names a text file taken as the speech recognizer's result.
 * DSSDK_TRACE        when set, each entry point prints a line to stderr with what it read.
 *
 * Built with: cc -shared -fPIC -o dssdk.dll.so dssdk.c
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

/* DSAPI.ReturnCode */
enum { Success = 0, ErrorInvalidHandle = 3, ErrorInvalidParameter = 4, ErrorOpenFile = 12,
       ErrorDataSize = 21, ErrorNoDataAvailable = 24, ErrorInsufficientBuffer = 28 };

/* SMS1.Error */
enum { SUCCESS = 0, UT_INV_NO_EVENTS = 0x02, UT_INIT_FAIL = 0x03, GEN_INV_CALL_HANDLE = 0x10,
       L3_NOT_RUNNING = 0x40, L3_CANT_CREATE_CALL = 0x41, L3_TX_L3_INV_APP_MSG_TYPE = 0x72,
       L3_TX_L3_INV_PDU_TYPE = 0x73 };

/* SMS1.AppMsgType, SMS1.PDUType and SMS1.TLDataRejCause */
enum { SMS_IND = 1, CM_REL_IND = 2, SMS_REJ = 3, DL_ERROR = 4, TL_SMS_IND = 5, TL_EST_IND = 6,
       TL_SMS_REL = 7 };
enum { DELIVER = 1, STATUS_REPORT = 2, POS_SUBMIT_REP = 3, NEG_SUBMIT_REP = 4, SUBMIT = 5,
       COMMAND = 6, POS_DELIVER_REP = 7, NEG_DELIVER_REP = 8 };
enum { TIMEOUT_NO_ACK = 2, LENGTH = 4 };

enum { OSEvent = 8, StdCallback = 0x80000004u, StdCallbackEx = 0x80000020u,
       StdCallbackSignal = 0x80000040u };
enum { CallTimeStats = 0x1450, Sms1MsgReceived = 400, MAX_DATA_LENGTH = 184, MSG_SIZE = 324 };

#pragma pack(push, 4)
typedef int BOOL;

typedef struct { unsigned short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond,
                 wMilliseconds; } SYSTEMTIME;
typedef struct { unsigned Frequency1, Frequency1Variation, Frequency2, Frequency2Variation,
                 Duration, DurationVariation, Pause, PauseVariation; } ToneDefinition;
typedef struct { unsigned Size, DataSource, DataFormat, PositionFormat, StartOffset, Duration;
                 const char *pFilename; unsigned padding; } VoiceDescriptorFile;
typedef struct { unsigned Size, DataSource, DataFormat, PositionFormat, StartOffset, Duration,
                 DataLength; const void *pBuffer; } VoiceDescriptorMemory;

typedef struct { unsigned sms1_app_type; void *app_h; unsigned max_number_calls,
                 max_number_l2_events, max_number_l3_events, t10_ms, t5333_ms, t11_ms; } Parameters;
typedef struct { unsigned char year, month, day, hour, minute, second; int gmt_offset; } Time;
typedef struct { unsigned type_number, no_plan_id; char value[21]; } Address;
typedef struct { unsigned mwi; BOOL mwi_active; unsigned mwi_type, alphabet; BOOL compressed;
                 unsigned dcs_class; } DecodedDCS;
typedef struct { BOOL use_raw_dcs; unsigned char raw_dcs; DecodedDCS decoded_dcs; } TX_DCS;
typedef struct { unsigned udh_used; unsigned char concat_sm[4]; unsigned data_length;
                 unsigned char data[MAX_DATA_LENGTH]; } UserData;
typedef struct { unsigned format, relative; Time absolute; } ValidityPeriod;

typedef struct { BOOL reject_duplicates, reply_path, status_report_request;
                 unsigned char message_reference; Address destination_address;
                 unsigned protocol_identifier; TX_DCS tx_dcs; ValidityPeriod validity_period;
                 UserData user_data; } TXSubmitPDU;
typedef struct { BOOL more_messages_to_send, reply_path, status_report_indication;
                 Address originating_address; unsigned protocol_identifier; TX_DCS tx_dcs;
                 Time service_centre_time_stamp; UserData user_data; } TXDeliverPDU;
typedef struct { BOOL status_report_request; unsigned char message_reference;
                 unsigned protocol_identifier, command_type; unsigned char message_number;
                 Address destination_address; UserData user_data; } TXCommandPDU;
typedef struct { BOOL more_messages_to_send; unsigned status_report_qualifier;
                 unsigned char message_reference; Address recipient_address;
                 Time service_centre_time_stamp, discharge_time; unsigned status;
                 BOOL use_protocol_identifier; unsigned protocol_identifier;
                 BOOL use_data_coding_scheme; TX_DCS tx_dcs; UserData user_data; } TXStatRepPDU;
typedef struct { unsigned failure_cause; Time service_centre_time_stamp;
                 BOOL use_protocol_identifier; unsigned protocol_identifier;
                 BOOL use_data_coding_scheme; TX_DCS tx_dcs; UserData user_data; } TXReportPDU;

typedef struct { unsigned error; Time service_centre_time_stamp; BOOL reject_duplicates,
                 reply_path, status_report_request; unsigned char message_reference;
                 Address destination_address; unsigned protocol_identifier;
                 DecodedDCS decoded_dcs; unsigned char raw_dcs; ValidityPeriod validity_period;
                 UserData user_data; } RXSubmitPDU;
typedef struct { unsigned error; BOOL more_messages_to_send, reply_path,
                 status_report_indication; Address originating_address;
                 unsigned protocol_identifier; DecodedDCS decoded_dcs; unsigned char raw_dcs;
                 Time service_centre_time_stamp; UserData user_data; } RXDeliverPDU;
typedef struct { unsigned error; TXCommandPDU body; } RXCommandPDU;
typedef struct { unsigned error; BOOL more_messages_to_send; unsigned status_report_qualifier;
                 unsigned char message_reference; Address recipient_address;
                 Time service_centre_time_stamp, discharge_time; unsigned status;
                 BOOL pid_received; unsigned protocol_identifier; BOOL dcs_received;
                 DecodedDCS decoded_dcs; unsigned char raw_dcs; UserData user_data; } RXStatRepPDU;
typedef struct { unsigned error, failure_cause; Time service_centre_time_stamp;
                 BOOL pid_received; unsigned protocol_identifier; BOOL dcs_received;
                 DecodedDCS decoded_dcs; unsigned char raw_dcs; UserData user_data; } RXReportPDU;
#pragma pack(pop)

typedef void (*EventCallback)(void *first, unsigned event, void *param1, void *param2);
typedef void (*EventCallbackSignal)(void *context);

/* ------------------------------------------------------------------ state */

/* Everything the library keeps is a record under a kind and two keys. */
enum { INIT, DEVICE, APP, CALL, PROPERTY, DETECTOR, TONE, SMS_CALL, MESSAGE };

typedef struct record {
    struct record *next;
    int kind;
    uintptr_t key1, key2;
    size_t size;
    unsigned char data[];
} record;

typedef struct { unsigned mode; void *handler, *context; } application;

static record *records;
static uintptr_t last_app;
static int sms_running;
static Parameters sms;

static record *find(int kind, uintptr_t key1, uintptr_t key2) {
    record *r;
    for (r = records; r; r = r->next)
        if (r->kind == kind && r->key1 == key1 && r->key2 == key2) return r;
    return NULL;
}

static void drop(int kind, uintptr_t key1, int any_key1) {
    record **p = &records, *r;
    while ((r = *p))
        if (r->kind == kind && (any_key1 || r->key1 == key1)) { *p = r->next; free(r); }
        else p = &r->next;
}

static record *add(int kind, uintptr_t key1, uintptr_t key2, const void *data, size_t size) {
    record *r = calloc(1, sizeof *r + size);
    r->kind = kind; r->key1 = key1; r->key2 = key2; r->size = size;
    if (data) memcpy(r->data, data, size);
    r->next = records; records = r;
    return r;
}

static void forget(record *gone) {
    record **p = &records;
    while (*p != gone) p = &(*p)->next;
    *p = gone->next;
    free(gone);
}

static void put(int kind, uintptr_t key1, uintptr_t key2, const void *data, size_t size) {
    record *old = find(kind, key1, key2);
    if (old) forget(old);
    add(kind, key1, key2, data, size);
}

static void trace(const char *format, ...) {
    va_list args;
    if (!getenv("DSSDK_TRACE")) return;
    va_start(args, format);
    vfprintf(stderr, format, args);
    va_end(args);
}

static struct tm local_now(long *ms) {
    struct timespec ts;
    struct tm tm;
    clock_gettime(CLOCK_REALTIME, &ts);
    localtime_r(&ts.tv_sec, &tm);
    if (ms) *ms = ts.tv_nsec / 1000000;
    return tm;
}

/* A call exists from the first time an entry point that sets or sends names it. */
static void touch_call(void *call) {
    long ms;
    struct tm tm;
    SYSTEMTIME st;
    if (!call || find(CALL, (uintptr_t)call, 0)) return;
    tm = local_now(&ms);
    st.wYear = tm.tm_year + 1900; st.wMonth = tm.tm_mon + 1; st.wDayOfWeek = tm.tm_wday;
    st.wDay = tm.tm_mday; st.wHour = tm.tm_hour; st.wMinute = tm.tm_min;
    st.wSecond = tm.tm_sec; st.wMilliseconds = ms;
    add(CALL, (uintptr_t)call, 0, &st, sizeof st);
}

/* Finds the line "name: value" before the first blank line of the file named by env. */
static int lookup(const char *env, const char *name, char *value, size_t capacity) {
    const char *path = getenv(env);
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[1024], *colon;
    int found = 0;
    if (!f) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!line[0]) break;
        if (!(colon = strchr(line, ':'))) continue;
        *colon++ = 0;
        if (strcasecmp(line, name)) continue;
        colon += strspn(colon, " \t");
        snprintf(value, capacity, "%s", colon);
        found = 1;
    }
    fclose(f);
    return found;
}

/* Copies value into buffer of size bytes; *needed gets the length + 1. */
static unsigned give(const char *value, char *buffer, unsigned size, unsigned *needed) {
    unsigned length = strlen(value) + 1;
    *needed = length;
    if (size < length) return ErrorInsufficientBuffer;
    memcpy(buffer, value, length);
    return Success;
}

/* ------------------------------------------------------- library and calls */

unsigned DivaSetInitParameter(unsigned type, const unsigned *value) {
    trace("DivaSetInitParameter type=%u value=%u\n", type, *value);
    if (type < 100 || type > 104) return ErrorInvalidParameter;
    put(INIT, type, 0, value, sizeof *value);
    return Success;
}

unsigned DivaSetDeviceInitParameter(unsigned device, unsigned type, const void *value) {
    int is_string = (type >= 7 && type <= 10) || type == 12;
    if (is_string) trace("DivaSetDeviceInitParameter device=%u type=%u value=\"%s\"\n", device, type, (const char *)value);
    else trace("DivaSetDeviceInitParameter device=%u type=%u value=%u\n", device, type, *(const unsigned *)value);
    if (type < 1 || type > 12) return ErrorInvalidParameter;
    put(DEVICE, device, type, value, is_string ? strlen(value) + 1 : sizeof(unsigned));
    return Success;
}

unsigned DivaRegister(void **handle, unsigned mode, void *handler, void *context,
                      unsigned max_conn, unsigned rx_buffers, unsigned max_buffer_size) {
    application app = { mode, handler, context };
    trace("DivaRegister mode=0x%x handler=%p context=%p max_conn=%u rx_buffers=%u max_buffer_size=%u\n",
          mode, handler, context, max_conn, rx_buffers, max_buffer_size);
    *handle = NULL;
    if (!handler || (mode != OSEvent && mode != StdCallback && mode != StdCallbackEx &&
                     mode != StdCallbackSignal)) return ErrorInvalidParameter;
    add(APP, ++last_app, 0, &app, sizeof app);
    *handle = (void *)last_app;
    return Success;
}

unsigned DivaSetCallProperties(void *call, unsigned type, const void *value, unsigned size) {
    trace("DivaSetCallProperties call=%p type=0x%x size=%u\n", call, type, size);
    if (!call) return ErrorInvalidHandle;
    touch_call(call);
    put(PROPERTY, (uintptr_t)call, type, value, size);
    return Success;
}

unsigned DivaGetCallProperties(void *call, unsigned type, void *value, unsigned size) {
    record *r = find(PROPERTY, (uintptr_t)call, type);
    trace("DivaGetCallProperties call=%p type=0x%x size=%u\n", call, type, size);
    if (!find(CALL, (uintptr_t)call, 0)) return ErrorInvalidHandle;
    if (!r) return ErrorNoDataAvailable;
    if (r->size > size) return ErrorInsufficientBuffer;
    memcpy(value, r->data, r->size);
    return Success;
}

unsigned DivaSendVoiceEx(void *call, unsigned count, const unsigned char *descriptors,
                         BOOL continuous, unsigned max_seconds) {
    unsigned i;
    trace("DivaSendVoiceEx call=%p count=%u continuous=%d max_seconds=%u", call, count, continuous, max_seconds);
    for (i = 0; i < count; i++) {
        const VoiceDescriptorFile *file = (const void *)(descriptors + i * sizeof(VoiceDescriptorMemory));
        const VoiceDescriptorMemory *memory = (const void *)file;
        FILE *f;
        if (file->Size != sizeof(VoiceDescriptorMemory)) break;
        if (file->DataSource == 1) {
            if (!(f = fopen(file->pFilename, "rb"))) { trace(" file=%s (cannot open)\n", file->pFilename); return ErrorOpenFile; }
            fseek(f, 0, SEEK_END);
            trace(" file=%s size=%ld", file->pFilename, ftell(f));
            fclose(f);
        } else if (file->DataSource == 2 && memory->pBuffer && memory->DataLength > 0)
            trace(" memory=%p length=%u", memory->pBuffer, memory->DataLength);
        else break;
    }
    trace("\n");
    if (count == 0 || i < count) return ErrorInvalidParameter;
    touch_call(call);
    return Success;
}

unsigned DivaEnableAnsweringMachineDetector(void *call, unsigned max_initial_silence,
                                            unsigned min_speaker_time, unsigned extra) {
    unsigned values[3] = { max_initial_silence, min_speaker_time, extra };
    trace("DivaEnableAnsweringMachineDetector call=%p values=%u,%u,%u\n", call, values[0], values[1], values[2]);
    if (!call) return ErrorInvalidHandle;
    touch_call(call);
    put(DETECTOR, (uintptr_t)call, 0, values, sizeof values);
    return Success;
}

unsigned DivaSpecifyCustomTone(void *call, unsigned type, unsigned recurrences, unsigned count,
                               const ToneDefinition *definitions) {
    unsigned i;
    trace("DivaSpecifyCustomTone call=%p type=%u recurrences=%u count=%u", call, type, recurrences, count);
    for (i = 0; i < count; i++)
        trace(" tone=%u/%u", definitions[i].Frequency1, definitions[i].Duration);
    trace("\n");
    if (count == 0) return ErrorInvalidParameter;
    for (i = 0; i < count; i++)
        if (!definitions[i].Frequency1 || !definitions[i].Duration) return ErrorInvalidParameter;
    touch_call(call);
    put(TONE, (uintptr_t)call, type, definitions, count * sizeof *definitions);
    return Success;
}

unsigned DivaMonitorGetCallProperties(void *monitor, void *call, unsigned type, void *value,
                                      unsigned size) {
    record *r = find(CALL, (uintptr_t)call, 0);
    trace("DivaMonitorGetCallProperties monitor=%p call=%p type=0x%x size=%u\n", monitor, call, type, size);
    if (!monitor || !r) return ErrorInvalidHandle;
    if (type != CallTimeStats) return ErrorInvalidParameter;
    if (size != 8 * sizeof(SYSTEMTIME)) return ErrorDataSize;
    memset(value, 0, size);
    memcpy(value, r->data, sizeof(SYSTEMTIME));
    return Success;
}

unsigned DivaGetSIPHeader(void *call, void *message, const char *name, char *buffer,
                          unsigned size, unsigned *needed) {
    char value[1024];
    trace("DivaGetSIPHeader call=%p message=%p name=\"%s\" size=%u\n", call, message, name, size);
    if (!call && !message) return ErrorInvalidHandle;
    if (!strcasecmp(name, "Authorization")) return ErrorInvalidParameter;
    if (!lookup("DSSDK_SIP_MESSAGE", name, value, sizeof value)) return ErrorNoDataAvailable;
    return give(value, buffer, size, needed);
}

static const char *const result_lines[] = { NULL, "Interpretation", "Grammar", "Content" };

unsigned DivaGetSpeechRecognizerResult(void *call, char *buffer, unsigned *size,
                                       unsigned *confidence) {
    char value[1024], level[32];
    trace("DivaGetSpeechRecognizerResult call=%p size=%u\n", call, *size);
    if (!call) return ErrorInvalidHandle;
    if (!lookup("DSSDK_SPEECH_RESULT", result_lines[1], value, sizeof value)) return ErrorNoDataAvailable;
    *confidence = lookup("DSSDK_SPEECH_RESULT", "Confidence", level, sizeof level) ? strtoul(level, NULL, 10) : 5;
    return give(value, buffer, *size, size);
}

unsigned DivaGetSpeechRecognizerResultDetails(void *call, int type, char *buffer, unsigned *size) {
    char value[1024];
    trace("DivaGetSpeechRecognizerResultDetails call=%p type=%d size=%u\n", call, type, *size);
    if (!call) return ErrorInvalidHandle;
    if (type < 1 || type > 3) return ErrorInvalidParameter;
    if (!lookup("DSSDK_SPEECH_RESULT", result_lines[type], value, sizeof value)) return ErrorNoDataAvailable;
    return give(value, buffer, *size, size);
}

/* ---------------------------------------------------------------- SMS driver */

unsigned DivaSms1Start(const Parameters *p) {
    trace("DivaSms1Start app_type=%u app_h=%p max_number_calls=%u l2_events=%u l3_events=%u t10=%u t5333=%u t11=%u\n",
          p->sms1_app_type, p->app_h, p->max_number_calls, p->max_number_l2_events,
          p->max_number_l3_events, p->t10_ms, p->t5333_ms, p->t11_ms);
    if (sms_running || !find(APP, (uintptr_t)p->app_h, 0)) return UT_INIT_FAIL;
    if (p->max_number_l2_events < 1 || p->max_number_l2_events > 300 ||
        p->max_number_l3_events < 1 || p->max_number_l3_events > 300) return UT_INV_NO_EVENTS;
    if (p->max_number_calls < 1 || p->max_number_calls > 480) return L3_CANT_CREATE_CALL;
    sms = *p;
    sms_running = 1;
    return SUCCESS;
}

void DivaSms1Stop(void) {
    trace("DivaSms1Stop\n");
    drop(SMS_CALL, 0, 1);
    drop(MESSAGE, 0, 1);
    sms_running = 0;
}

unsigned DivaSms1NewCall(void *call, BOOL call_received) {
    unsigned calls = 0;
    record *r;
    trace("DivaSms1NewCall call=%p call_received=%d\n", call, call_received);
    if (!sms_running) return L3_NOT_RUNNING;
    if (!call || find(SMS_CALL, (uintptr_t)call, 0)) return GEN_INV_CALL_HANDLE;
    for (r = records; r; r = r->next) calls += r->kind == SMS_CALL;
    if (calls >= sms.max_number_calls) return L3_CANT_CREATE_CALL;
    add(SMS_CALL, (uintptr_t)call, 0, NULL, sizeof(int));
    return SUCCESS;
}

unsigned DivaSms1DeleteCall(void *call) {
    trace("DivaSms1DeleteCall call=%p\n", call);
    if (!find(SMS_CALL, (uintptr_t)call, 0)) return GEN_INV_CALL_HANDLE;
    drop(SMS_CALL, (uintptr_t)call, 0);
    drop(MESSAGE, (uintptr_t)call, 0);
    return SUCCESS;
}

unsigned DivaSms1ReleaseMsgReceived(void *call, void *message) {
    record *r = find(MESSAGE, (uintptr_t)call, (uintptr_t)message);
    trace("DivaSms1ReleaseMsgReceived call=%p message=%p\n", call, message);
    if (!r) return GEN_INV_CALL_HANDLE;
    forget(r);
    return SUCCESS;
}

static void sms_local_time(Time *t) {
    struct tm tm = local_now(NULL);
    t->year = tm.tm_year % 100; t->month = tm.tm_mon + 1; t->day = tm.tm_mday;
    t->hour = tm.tm_hour; t->minute = tm.tm_min; t->second = tm.tm_sec;
    t->gmt_offset = tm.tm_gmtoff / 60;
}

void DivaSms1GetLocalTime(Time *t) {
    sms_local_time(t);
    trace("DivaSms1GetLocalTime year=%u month=%u day=%u gmt_offset=%d\n", t->year, t->month, t->day, t->gmt_offset);
}

/* Hands a zeroed 324-byte message to the application that started the driver. It stays
   outstanding on the call until DivaSms1ReleaseMsgReceived. */
static void deliver(void *call, unsigned type, unsigned pdu_type, const void *body, size_t size,
                    unsigned cause) {
    unsigned char message[MSG_SIZE] = { 0 };
    record *r;
    application app;
    memcpy(message, &type, 4);
    memcpy(message + 4, &pdu_type, 4);
    if (body) memcpy(message + 8, body, size);
    memcpy(message + 320, &cause, 4);
    r = add(MESSAGE, (uintptr_t)call, 0, message, sizeof message);
    r->key2 = (uintptr_t)r->data;
    memcpy(&app, find(APP, (uintptr_t)sms.app_h, 0)->data, sizeof app);
    if (app.mode == StdCallback)
        ((EventCallback)app.handler)(sms.app_h, Sms1MsgReceived, call, r->data);
    else if (app.mode == StdCallbackEx)
        ((EventCallback)app.handler)(app.context, Sms1MsgReceived, call, r->data);
    else if (app.mode == StdCallbackSignal)
        ((EventCallbackSignal)app.handler)(app.context);
}

unsigned DivaSms1SendMsgToL3(void *call, const unsigned *message) {
    const void *body = message + 2;
    const UserData *user_data;
    record *link;
    union { RXSubmitPDU submit; RXDeliverPDU deliver; RXCommandPDU command; RXStatRepPDU stat_rep;
            RXReportPDU report; } rx;
    trace("DivaSms1SendMsgToL3 call=%p type=%u", call, message[0]);
    if (!sms_running) { trace("\n"); return L3_NOT_RUNNING; }
    if (!(link = find(SMS_CALL, (uintptr_t)call, 0))) { trace("\n"); return GEN_INV_CALL_HANDLE; }
    if (message[0] == TL_EST_IND) { trace("\n"); *(int *)link->data = 1; return SUCCESS; }
    if (message[0] == TL_SMS_REL) {
        trace("\n");
        *(int *)link->data = 0;
        deliver(call, CM_REL_IND, 0, NULL, 0, 0);
        return SUCCESS;
    }
    if (message[0] != TL_SMS_IND) { trace("\n"); return L3_TX_L3_INV_APP_MSG_TYPE; }

    memset(&rx, 0, sizeof rx);
    switch (message[1]) {
    case SUBMIT: {
        const TXSubmitPDU *tx = body;
        trace(" SUBMIT reference=%u destination=\"%.20s\"", tx->message_reference, tx->destination_address.value);
        sms_local_time(&rx.submit.service_centre_time_stamp);
        rx.submit.reject_duplicates = tx->reject_duplicates;
        rx.submit.reply_path = tx->reply_path;
        rx.submit.status_report_request = tx->status_report_request;
        rx.submit.message_reference = tx->message_reference;
        rx.submit.destination_address = tx->destination_address;
        rx.submit.protocol_identifier = tx->protocol_identifier;
        rx.submit.decoded_dcs = tx->tx_dcs.decoded_dcs;
        rx.submit.raw_dcs = tx->tx_dcs.raw_dcs;
        rx.submit.validity_period = tx->validity_period;
        rx.submit.user_data = tx->user_data;
        user_data = &tx->user_data;
        break;
    }
    case DELIVER: {
        const TXDeliverPDU *tx = body;
        trace(" DELIVER originating=\"%.20s\"", tx->originating_address.value);
        rx.deliver.more_messages_to_send = tx->more_messages_to_send;
        rx.deliver.reply_path = tx->reply_path;
        rx.deliver.status_report_indication = tx->status_report_indication;
        rx.deliver.originating_address = tx->originating_address;
        rx.deliver.protocol_identifier = tx->protocol_identifier;
        rx.deliver.decoded_dcs = tx->tx_dcs.decoded_dcs;
        rx.deliver.raw_dcs = tx->tx_dcs.raw_dcs;
        rx.deliver.service_centre_time_stamp = tx->service_centre_time_stamp;
        rx.deliver.user_data = tx->user_data;
        user_data = &tx->user_data;
        break;
    }
    case COMMAND: {
        const TXCommandPDU *tx = body;
        trace(" COMMAND reference=%u command_type=%u destination=\"%.20s\"", tx->message_reference, tx->command_type, tx->destination_address.value);
        rx.command.body = *tx;
        user_data = &tx->user_data;
        break;
    }
    case STATUS_REPORT: {
        const TXStatRepPDU *tx = body;
        trace(" STATUS_REPORT reference=%u status=%u recipient=\"%.20s\"", tx->message_reference, tx->status, tx->recipient_address.value);
        rx.stat_rep.more_messages_to_send = tx->more_messages_to_send;
        rx.stat_rep.status_report_qualifier = tx->status_report_qualifier;
        rx.stat_rep.message_reference = tx->message_reference;
        rx.stat_rep.recipient_address = tx->recipient_address;
        rx.stat_rep.service_centre_time_stamp = tx->service_centre_time_stamp;
        rx.stat_rep.discharge_time = tx->discharge_time;
        rx.stat_rep.status = tx->status;
        rx.stat_rep.pid_received = tx->use_protocol_identifier;
        rx.stat_rep.protocol_identifier = tx->protocol_identifier;
        rx.stat_rep.dcs_received = tx->use_data_coding_scheme;
        rx.stat_rep.decoded_dcs = tx->tx_dcs.decoded_dcs;
        rx.stat_rep.raw_dcs = tx->tx_dcs.raw_dcs;
        rx.stat_rep.user_data = tx->user_data;
        user_data = &tx->user_data;
        break;
    }
    case POS_SUBMIT_REP: case NEG_SUBMIT_REP: case POS_DELIVER_REP: case NEG_DELIVER_REP: {
        const TXReportPDU *tx = body;
        trace(" REPORT pdu_type=%u failure_cause=%u", message[1], tx->failure_cause);
        rx.report.failure_cause = tx->failure_cause;
        rx.report.service_centre_time_stamp = tx->service_centre_time_stamp;
        rx.report.pid_received = tx->use_protocol_identifier;
        rx.report.protocol_identifier = tx->protocol_identifier;
        rx.report.dcs_received = tx->use_data_coding_scheme;
        rx.report.decoded_dcs = tx->tx_dcs.decoded_dcs;
        rx.report.raw_dcs = tx->tx_dcs.raw_dcs;
        rx.report.user_data = tx->user_data;
        user_data = &tx->user_data;
        break;
    }
    default:
        trace(" pdu_type=%u\n", message[1]);
        return L3_TX_L3_INV_PDU_TYPE;
    }
    trace(" data_length=%u\n", user_data->data_length);

    if (!*(int *)link->data) deliver(call, DL_ERROR, 0, NULL, 0, TIMEOUT_NO_ACK);
    else if (user_data->data_length > MAX_DATA_LENGTH) deliver(call, SMS_REJ, 0, NULL, 0, LENGTH);
    else deliver(call, SMS_IND, message[1], &rx, sizeof rx, 0);
    return SUCCESS;
}
