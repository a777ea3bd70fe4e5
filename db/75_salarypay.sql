-- The salary payment document (frmSalaryPay): the persons' balances of salaries payable at a date,
-- the persons as accounts and as detail accounts (uniques), and the posting of a payment. A payment is a
-- tSalaryCredit row with xIsCredit = false (20_accounting.sql); its lines' xCreditPrice is what each person is paid.
-- Procedures are functions returning their result set.

-- The persons as accounts (the code column of the payment lines); xCenter_ above 0 keeps that center's persons.
-- The other arguments are taken as the form passes them and filter nothing.
CREATE FUNCTION dbo."spCode_ComboSimple"("xWithAll" integer DEFAULT 0, "xLevel" integer DEFAULT 0, "xParent_" integer DEFAULT -2,
    "xCenter_" integer DEFAULT -2, "xIsActive" integer DEFAULT 0, "xCodeKind" integer DEFAULT -2, "xUser_" integer DEFAULT -2)
RETURNS TABLE ("xCode_" integer, "xCode" varchar, "xFullName" varchar)
LANGUAGE sql STABLE AS $$
    SELECT p."x_", CAST(p."xCode" AS varchar), CAST(p."xFullName" AS varchar)
    FROM dbo."tPerson" p LEFT JOIN dbo."tPersonAccount" a ON a."xCode_" = p."x_"
    WHERE p."xIsActive" AND (COALESCE($4, -2) <= 0 OR a."xCenter_" = $4)
    ORDER BY p."xCode";
$$;

-- The detail accounts (uniques) of the Group edition: each person is one (x_ = the person's key).
CREATE FUNCTION dbo."spUnique_Combo"()
RETURNS TABLE ("x_" integer, "xCode" varchar, "xName" varchar)
LANGUAGE sql STABLE AS $$
    SELECT p."x_", CAST(p."xCode" AS varchar), CAST(p."xFullName" AS varchar) FROM dbo."tPerson" p WHERE p."xIsActive" ORDER BY p."xCode";
$$;

-- Each person's balance of salaries payable in period xPeriod_ up to date xDate ('yyyy/MM/dd', compared as text, so
-- 'yyyy/MM/31' means the month's end): the payroll documents (xIsCredit) credit the net pay, the payment documents debit
-- what was paid; xRemain = debit - credit (negative: the company owes the person), xRemainABS its size.
-- xCode_ above 0 gives that person only, xCenter_ above 0 that center's persons.
CREATE FUNCTION dbo."fCodeRemain"("xCode_" integer DEFAULT -2, "xPeriod_" integer DEFAULT NULL, "xDate" varchar DEFAULT NULL, "xCenter_" integer DEFAULT -2)
RETURNS TABLE ("xCode_" integer, "xCode" varchar, "xFullName" varchar, "xRemain" bigint, "xRemainABS" bigint)
LANGUAGE sql STABLE AS $$
    SELECT p."x_", CAST(p."xCode" AS varchar), CAST(p."xFullName" AS varchar), CAST(COALESCE(b.r, 0) AS bigint), CAST(ABS(COALESCE(b.r, 0)) AS bigint)
    FROM dbo."tPerson" p
    LEFT JOIN (SELECT d."xCode_" AS c, SUM(CASE WHEN s."xIsCredit" THEN -COALESCE(d."xCreditPrice", 0) ELSE COALESCE(d."xCreditPrice", 0) END) AS r
               FROM dbo."tSalaryCreditDetails" d JOIN dbo."tSalaryCredit" s ON s."x_" = d."xSalaryCredit_"
               WHERE s."xPeriod_" = $2 AND ($3 IS NULL OR s."xDate" <= $3)
               GROUP BY d."xCode_") b ON b.c = p."x_"
    LEFT JOIN dbo."tPersonAccount" a ON a."xCode_" = p."x_"
    WHERE (p."xIsActive" OR COALESCE(b.r, 0) <> 0) AND (COALESCE($1, -2) <= 0 OR p."x_" = $1) AND (COALESCE($4, -2) <= 0 OR a."xCenter_" = $4)
    ORDER BY p."xFullName";
$$;

-- The same balances per detail account (Group edition): xUnique_ is the person, xCode_ the account asked for
-- (HesabLib.LinkerCode DoranteUniqueCode, the salaries payable account).
CREATE FUNCTION dbo."fUniqueRemain"("xCode_" integer DEFAULT -2, "xPeriod_" integer DEFAULT NULL, "xDate" varchar DEFAULT NULL, "xCenter_" integer DEFAULT -2)
RETURNS TABLE ("xUnique_" integer, "xCode_" integer, "xCode" varchar, "xFullName" varchar, "xRemain" bigint, "xRemainABS" bigint)
LANGUAGE sql STABLE AS $$
    SELECT r."xCode_", $1, r."xCode", r."xFullName", r."xRemain", r."xRemainABS" FROM dbo."fCodeRemain"(-2, $2, $3, $4) r;
$$;

-- Posting: spSalaryCredit_RegArticle of 70_salarycredit.sql posts payroll documents; it is kept under another name and
-- the procedure the forms call also posts payments: each person's payment debits salaries payable (2101), the sum
-- credits the paying account (xBankCode_).
ALTER FUNCTION dbo."spSalaryCredit_RegArticle"(integer) RENAME TO "spSalaryCredit_RegArticleCredit";

CREATE FUNCTION dbo."spSalaryCredit_RegArticle"("x_" integer)
RETURNS TABLE ("xMessage" varchar, "xArticle_" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE s record; a integer; no integer; n integer; tot bigint;
BEGIN
    SELECT * INTO s FROM dbo."tSalaryCredit" c WHERE c."x_" = $1;
    IF NOT FOUND OR s."xIsCredit" THEN
        RETURN QUERY SELECT * FROM dbo."spSalaryCredit_RegArticleCredit"($1); RETURN;
    END IF;
    DELETE FROM dbo."tArticle" d WHERE d."xSalaryCredit_" = $1;
    UPDATE dbo."tSalaryCredit" c SET "xArticle_" = NULL WHERE c."x_" = $1;
    SELECT COUNT(*), COALESCE(SUM(d."xCreditPrice"), 0) INTO n, tot
      FROM dbo."tSalaryCreditDetails" d WHERE d."xSalaryCredit_" = $1 AND COALESCE(d."xCreditPrice", 0) <> 0;
    IF n = 0 THEN
        RETURN QUERY SELECT CAST('سند تسویه حقوق مبلغی ندارد؛ سند حسابداری ثبت نشد.' AS varchar), NULL::integer; RETURN;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM dbo."tCode" c WHERE c."x_" = s."xBankCode_") THEN
        RETURN QUERY SELECT CAST('حساب پرداخت مشخص نشده است؛ سند حسابداری ثبت نشد.' AS varchar), NULL::integer; RETURN;
    END IF;
    SELECT COALESCE(MAX(b."xArticleNo"), 0) + 1 INTO no FROM dbo."tArticle" b WHERE b."xPeriod_" = s."xPeriod_";
    INSERT INTO dbo."tArticle" ("xPeriod_", "xArticleNo", "xDate", "xDescription", "xSalaryCredit_", "xUser_Creator_")
    VALUES (s."xPeriod_", no, s."xDate", 'تسویه حقوق ماه ' || s."xMonth" || ' سال ' || s."xYear" || ' - سند تسویه حقوق ' || COALESCE(s."xDocNo"::text, ''), $1, s."xUser_Editor_")
    RETURNING "x_" INTO a;
    INSERT INTO dbo."tArticleDetails" ("xArticle_", "xRow", "xCodeId_", "xDescription", "xDebit", "xCredit")
    SELECT a, ROW_NUMBER() OVER (ORDER BY d."xRow", d."x_"), c."x_", 'پرداخت حقوق ' || p."xFullName", GREATEST(d."xCreditPrice", 0), GREATEST(-d."xCreditPrice", 0)
    FROM dbo."tSalaryCreditDetails" d JOIN dbo."tPerson" p ON p."x_" = d."xCode_" JOIN dbo."tCode" c ON c."xCode" = '2101'
    WHERE d."xSalaryCredit_" = $1 AND COALESCE(d."xCreditPrice", 0) <> 0;
    INSERT INTO dbo."tArticleDetails" ("xArticle_", "xRow", "xCodeId_", "xDescription", "xDebit", "xCredit")
    VALUES (a, n + 1, s."xBankCode_", 'پرداخت حقوق ماه ' || s."xMonth", GREATEST(-tot, 0), GREATEST(tot, 0));
    UPDATE dbo."tSalaryCredit" c SET "xArticle_" = a WHERE c."x_" = $1;
    RETURN QUERY SELECT CAST('سند حسابداری شماره ' || no || ' ثبت شد.' AS varchar), a;
END $$;

-- Settings a new company starts with: the largest sum of one bank list (asked again at each export), and the
-- salaries payable account as the linked account of the persons' detail accounts (HesabLib.LinkerCode).
INSERT INTO dbo."tSystemRecord" ("xKey", "xValue") VALUES ('SalaryBankPayMaxPriceInPay', '5000000000') ON CONFLICT DO NOTHING;
INSERT INTO dbo."tSystemRecord" ("xKey", "xValue")
    SELECT 'LinkerCode.DoranteUniqueCode', CAST(c."x_" AS varchar) FROM dbo."tCode" c WHERE c."xCode" = '2101' ON CONFLICT DO NOTHING;
