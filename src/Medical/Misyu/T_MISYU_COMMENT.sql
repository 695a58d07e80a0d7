-- 未収コメント。Medical.Misyu.InputBox が端末 (TERM) ごとに読む
create table if not exists T_MISYU_COMMENT (
    TXT     varchar(400) not null,
    INPDATE timestamp    not null default now(),
    DELFLG  char(1)      not null default '0',
    TERM    varchar(64)  not null
);
