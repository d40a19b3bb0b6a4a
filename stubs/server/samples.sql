-- Stand-in for the voice-mail server's directory database (sample data), reached over ODBC by
-- both replacement libraries. Loaded by start.sh after schema.sql.
--
-- Readable fixed ids: TTTTTTTT-0000-0000-NNNN-KKKKKKKKKKKK = object type, tenant (0 = system
-- objects, outside any tenant), number. Types: 1 tenant, 2 partition, 3 search space,
-- 4 phone system, 5 class of service, 6 user, 61 user's primary call handler, 7 call handler,
-- 8 interview handler, 9 directory handler, a distribution list, b user template,
-- c call handler template, d schedule set, d1 schedule, e routing rule.
-- Example: 60000000-0000-0000-0001-000000000003 is user 3 of tenant 1 (ACME).
--
-- Tenants: ACME (12 users, more than one page of 10), BOLT (2 users), CEDAR (3 users); each has
-- one object of every other type, two call handlers and two routing rules.
-- BOLT is the blocked tenant: the system Opening Greeting sends callers on to BOLT's call handler
-- "BOLT Main Menu", so the server's own removal (csp_tenantdelete) fails for BOLT and the ODBC
-- item-by-item removal (which moves that reference to its replacement handler) succeeds.
-- ACME and CEDAR delete cleanly through csp_tenantdelete.

CREATE FUNCTION pg_temp.id(pType text, pTenant int, pNumber int) RETURNS uuid
LANGUAGE sql AS $$
    SELECT (rpad(pType, 8, '0') || '-0000-0000-' || lpad(pTenant::text, 4, '0') || '-' || lpad(pNumber::text, 12, '0'))::uuid
$$;

CREATE TEMP TABLE sample (n int, alias text, name text, city text, users int);
INSERT INTO sample VALUES
    (1, 'ACME', 'Acme Corporation', 'Springfield', 12),
    (2, 'BOLT', 'Bolt Logistics', 'Rivertown', 2),
    (3, 'CEDAR', 'Cedar Clinic', 'Lakeside', 3);

-- System objects, outside any tenant.
INSERT INTO tbl_partition VALUES (pg_temp.id('2', 0, 1), 'System Partition', 'Objects outside any tenant');
INSERT INTO tbl_searchspace VALUES (pg_temp.id('3', 0, 1), 'System Search Space', 'Search space outside any tenant');
INSERT INTO tbl_routingrule VALUES (pg_temp.id('e', 0, 1), 'Opening Greeting', 9, 1, 0, pg_temp.id('3', 0, 1));
INSERT INTO tbl_subscriber (objectid, alias, displayname, firstname, lastname, dtmfaccessid, partitionobjectid)
    VALUES (pg_temp.id('6', 0, 1), 'operator', 'Operator', NULL, 'Operator', '0', pg_temp.id('2', 0, 1));
INSERT INTO tbl_callhandler (objectid, displayname, dtmfaccessid, isprimary, partitionobjectid, subscriberobjectid, recipientsubscriberobjectid)
    VALUES (pg_temp.id('61', 0, 1), 'Operator', '0', true, pg_temp.id('2', 0, 1), pg_temp.id('6', 0, 1), pg_temp.id('6', 0, 1));
INSERT INTO tbl_directoryhandler VALUES (pg_temp.id('9', 0, 1), 'System Directory Handler', NULL, false, pg_temp.id('2', 0, 1));
INSERT INTO tbl_callhandler (objectid, displayname, partitionobjectid, recipientsubscriberobjectid, directoryhandlerobjectid)
    VALUES (pg_temp.id('7', 0, 1), 'Opening Greeting', pg_temp.id('2', 0, 1), pg_temp.id('6', 0, 1), pg_temp.id('9', 0, 1));

-- Tenants and what they own through the mapping table.
INSERT INTO tbl_partition SELECT pg_temp.id('2', n, 1), alias || '_Partition', name || ' partition' FROM sample;
INSERT INTO tbl_searchspace SELECT pg_temp.id('3', n, 1), alias || '_SearchSpace', name || ' search space' FROM sample;
INSERT INTO tbl_phonesystem SELECT pg_temp.id('4', n, 1), alias || ' Phone System', 8 * n FROM sample;
INSERT INTO tbl_cos SELECT pg_temp.id('5', n, 1), alias || ' Standard COS' FROM sample;
INSERT INTO tbl_tenant SELECT pg_temp.id('1', n, 1), alias, name, pg_temp.id('2', n, 1) FROM sample;
INSERT INTO tbl_TenantAttributeMapping
    SELECT pg_temp.id('1', n, 1), pg_temp.id('2', n, 1), 0 FROM sample
    UNION ALL SELECT pg_temp.id('1', n, 1), pg_temp.id('4', n, 1), 1 FROM sample
    UNION ALL SELECT pg_temp.id('1', n, 1), pg_temp.id('5', n, 1), 2 FROM sample
    UNION ALL SELECT pg_temp.id('1', n, 1), pg_temp.id('3', n, 1), 5 FROM sample;
INSERT INTO tbl_routingrule
    SELECT pg_temp.id('e', n, 1), alias || '_DirectCalls', 1, 1, 0, pg_temp.id('3', n, 1) FROM sample
    UNION ALL SELECT pg_temp.id('e', n, 2), alias || '_ForwardedCalls', 2, 2, 0, pg_temp.id('3', n, 1) FROM sample;

-- Schedules.
INSERT INTO tbl_scheduleset SELECT pg_temp.id('d', n, 1), alias || ' Weekdays', pg_temp.id('1', n, 1) FROM sample;
INSERT INTO tbl_schedule SELECT pg_temp.id('d1', n, 1), alias || ' Weekdays', pg_temp.id('1', n, 1) FROM sample;
INSERT INTO tbl_schedulesetmember SELECT pg_temp.id('d', n, 1), pg_temp.id('d1', n, 1) FROM sample;

-- Templates.
INSERT INTO tbl_usertemplate
    SELECT pg_temp.id('b', n, 1), lower(alias) || '_usertemplate', alias || ' User Template', city, 'Staff', 'B' || n,
        pg_temp.id('2', n, 1), pg_temp.id('5', n, 1), pg_temp.id('4', n, 1)
    FROM sample;
INSERT INTO tbl_callhandlertemplate
    SELECT pg_temp.id('c', n, 1), alias || ' Call Handler Template', pg_temp.id('2', n, 1), pg_temp.id('d', n, 1) FROM sample;

-- Users (extension n1kk), each with its primary call handler.
INSERT INTO tbl_subscriber
    SELECT pg_temp.id('6', n, k), lower(alias) || '.' || lower(f), f || ' ' || l, f, l, n || '1' || lpad(k::text, 2, '0'),
        city, CASE WHEN k % 2 = 0 THEN 'Support' ELSE 'Sales' END, 'E' || n || lpad(k::text, 3, '0'),
        pg_temp.id('2', n, 1), pg_temp.id('5', n, 1), pg_temp.id('4', n, 1)
    FROM sample, generate_series(1, users) AS k,
        LATERAL (SELECT (ARRAY['Ada', 'Ben', 'Cleo', 'Dan', 'Eva', 'Finn', 'Gina', 'Hugo', 'Iris', 'Jack', 'Kara', 'Liam'])[k] AS f,
                        (ARRAY['Adams', 'Baker', 'Clark', 'Davis', 'Evans', 'Foster', 'Green', 'Hill', 'Irwin', 'Jones', 'King', 'Lee'])[k] AS l) AS names;
INSERT INTO tbl_callhandler (objectid, displayname, dtmfaccessid, isprimary, partitionobjectid, subscriberobjectid, recipientsubscriberobjectid, schedulesetobjectid)
    SELECT pg_temp.id('61', n, k), u.displayname, u.dtmfaccessid, true, u.partitionobjectid, u.objectid, u.objectid, pg_temp.id('d', n, 1)
    FROM sample, generate_series(1, users) AS k, tbl_subscriber u WHERE u.objectid = pg_temp.id('6', n, k);

-- Handlers and lists. "Main Menu" goes on to "After Hours", which goes on to user 1's handler.
INSERT INTO tbl_directoryhandler SELECT pg_temp.id('9', n, 1), alias || ' Directory', n || '900', n = 1, pg_temp.id('2', n, 1) FROM sample;
INSERT INTO tbl_interviewhandler SELECT pg_temp.id('8', n, 1), alias || ' Feedback Survey', n || '800', pg_temp.id('2', n, 1) FROM sample;
INSERT INTO tbl_distributionlist SELECT pg_temp.id('a', n, 1), alias || ' All Staff', n || '700', lower(alias) || '_allstaff', pg_temp.id('2', n, 1) FROM sample;
INSERT INTO tbl_callhandler (objectid, displayname, dtmfaccessid, partitionobjectid, recipientsubscriberobjectid, aftergreetingobjectid, directoryhandlerobjectid, schedulesetobjectid)
    SELECT pg_temp.id('7', n, 2), alias || ' After Hours', n || '001', pg_temp.id('2', n, 1), pg_temp.id('6', n, 1), pg_temp.id('61', n, 1), NULL, pg_temp.id('d', n, 1) FROM sample
    UNION ALL
    SELECT pg_temp.id('7', n, 1), alias || ' Main Menu', n || '000', pg_temp.id('2', n, 1), pg_temp.id('6', n, 1), pg_temp.id('7', n, 2), pg_temp.id('9', n, 1), pg_temp.id('d', n, 1) FROM sample;

-- BOLT is blocked: the system Opening Greeting sends callers on to "BOLT Main Menu".
UPDATE tbl_callhandler SET aftergreetingobjectid = pg_temp.id('7', 2, 1) WHERE objectid = pg_temp.id('7', 0, 1);
