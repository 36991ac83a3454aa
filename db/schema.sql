-- The tables and columns the salary statement page reads and writes (src/salary1*.cs,
-- src/DAccess2.cs), in T-SQL. Run at start through the SQL Server stand-in (stubs/SqlServer).

create table collinfo (
    college_code int,
    collname varchar(200),
    address1 varchar(200),
    address2 varchar(200),
    address3 varchar(200),
    pincode varchar(20),
    Coll_acronymn varchar(50),
    massemail varchar(100),
    masspwd varchar(100),
    officeseal image
)

create table staffmaster (
    staff_code varchar(20),
    staff_name varchar(100),
    appl_no varchar(20),
    college_code int,
    join_date datetime,
    resign bit,
    settled bit,
    relieve_date datetime,
    pfnumber varchar(30),
    bankaccount varchar(30),
    pangirnumber varchar(30),
    UAN_No varchar(30),
    clgbankcode int,
    bank_name varchar(100),
    is_pf int,
    PrintPriority int,
    PayMode int
)

create table staff_appl_master (
    appl_no varchar(20),
    date_of_birth datetime,
    email varchar(100),
    per_mobileno varchar(15)
)

create table stafftrans (
    staff_code varchar(20),
    latestrec bit,
    dept_code varchar(20),
    desig_code varchar(20),
    category_code varchar(20),
    stftype varchar(50),
    payscale varchar(50),
    allowances varchar(max),
    deductions varchar(max)
)

create table hrdept_master (
    dept_code varchar(20),
    dept_name varchar(100),
    dept_acronym varchar(20),
    college_code int,
    priority int,
    priority1 int
)

create table desig_master (
    desig_code varchar(20),
    desig_name varchar(100),
    desig_acronym varchar(20),
    collegecode int,
    priority int,
    print_pri int
)

create table staffcategorizer (
    category_code varchar(20),
    category_name varchar(100),
    college_code int
)

create table hr_privilege (
    dept_code varchar(20),
    user_code int,
    group_code int
)

create table HrPayMonths (
    College_Code int,
    PayYear int,
    paymonthnum int,
    from_date datetime,
    To_Date datetime
)

create table monthlypay (
    staff_code varchar(20),
    college_code int,
    PayYear int,
    PayMonth int,
    fdate datetime,
    tdate datetime,
    latestrec bit,
    stftype varchar(50),
    dept_name varchar(100),
    desig_name varchar(100),
    leavedetail varchar(200),
    LOP decimal(18,2),
    Cur_Lop decimal(5,1),
    Pre_Lop decimal(5,1),
    Tot_Lop decimal(18,2),
    pay_band decimal(18,2),
    grade_pay decimal(18,2),
    G_Pay decimal(18,2),
    Basic decimal(18,2),
    AGP decimal(18,2),
    IncrementAmt decimal(18,2),
    IncrementTime int,
    bsalary decimal(18,2),
    basic_alone decimal(18,2),
    Actual_Basic decimal(18,2),
    daamt decimal(18,2),
    PF_Salary decimal(18,2),
    ESI_Salary decimal(18,2),
    pf decimal(18,2),
    fpf decimal(18,2),
    netadd decimal(18,2),
    netaddact decimal(18,2),
    netded decimal(18,2),
    netsal decimal(18,2),
    allowances varchar(max),
    deductions varchar(max),
    staffholdSet varchar(1)
)

create table individual_incentives (
    staff_code varchar(20),
    bsalary decimal(18,2),
    pay_band decimal(18,2),
    grade_pay decimal(18,2),
    allowances varchar(max)
)

create table incentives_master (
    college_code int,
    allowances varchar(max),
    deductions varchar(max)
)

-- The code reads day d of a month at ordinal 3 + d, so four columns come before the days.
create table staff_attnd (
    staff_code varchar(20),
    mon_year varchar(8),
    college_code int,
    remarks varchar(100),
    [1] varchar(10), [2] varchar(10), [3] varchar(10), [4] varchar(10), [5] varchar(10), [6] varchar(10), [7] varchar(10),
    [8] varchar(10), [9] varchar(10), [10] varchar(10), [11] varchar(10), [12] varchar(10), [13] varchar(10), [14] varchar(10),
    [15] varchar(10), [16] varchar(10), [17] varchar(10), [18] varchar(10), [19] varchar(10), [20] varchar(10), [21] varchar(10),
    [22] varchar(10), [23] varchar(10), [24] varchar(10), [25] varchar(10), [26] varchar(10), [27] varchar(10), [28] varchar(10),
    [29] varchar(10), [30] varchar(10), [31] varchar(10)
)

create table leave_category (
    shortname varchar(10),
    status varchar(10),
    college_code int
)

create table dailytransaction (
    name varchar(200),
    studOrOthers int,
    credit decimal(18,2)
)

create table FM_FinBankMaster (
    BankPK int,
    BankName varchar(100),
    CollegeCode int
)

create table hr_bankrights (
    bankpk int,
    college_code int
)

create table New_InsSettings (
    LinkName varchar(100),
    LinkValue varchar(max),
    user_code int,
    college_code int
)

create table Master_Settings (
    usercode int,
    settings varchar(100),
    value varchar(max)
)

create table inssettings (
    linkname varchar(100),
    linkvalue varchar(max),
    college_code int
)

create table Degree (
    degree_code int,
    college_code int
)

create table Track_Value (
    SMS_User_ID varchar(50),
    college_code int
)

create table sms_mastersettings (
    SMSAPI_URL varchar(500),
    USERID varchar(100),
    SENDERID varchar(50),
    PASSWORD varchar(100),
    COLLEGECODE int,
    DEGREECODE varchar(20)
)

create table smsdeliverytrackmaster (
    mobilenos varchar(15),
    groupmessageid varchar(100),
    message nvarchar(max),
    college_code int,
    isstaff varchar(1),
    date datetime,
    sender_id varchar(20)
)
