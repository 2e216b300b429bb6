namespace CashMaker.TstoryWork
{
    /// <summary>
    /// 배경 이미지 정보
    /// </summary>
    public class Background
    {
        /// <summary>
        /// 타입
        /// </summary>
        public string ctype { get; set; } = "background";
        /// <summary>
        /// 배경 색상
        /// </summary>
        public string color { get; set; } = "";
        /// <summary>
        /// 파일 내부 URL
        /// </summary>
        public NImage image = new NImage();
    }
    /// <summary>
    /// 이미지 업로드 정보
    /// </summary>
    public class NImage
    {
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public bool animationGIF { get; set; }
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public string backgroundPositionX { get; set; }
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public string backgroundPositionY { get; set; }
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public string dominantColor { get; set; }
        /// <summary>
        /// 도메인
        /// </summary>
        public string domain { get; set; }
        /// <summary>
        /// 링크 URL
        /// </summary>
        public string src { get; set; }
        /// <summary>
        /// 파일 경로(blog.file[?])
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// 이미지 가로 사이즈
        /// </summary>
        public string width { get; set; }
        /// <summary>
        /// 이미지 캡션
        /// </summary>
        public string caption { get; set; }
        /// <summary>
        /// 이미지 세로 사이즈
        /// </summary>
        public string height { get; set; }
        /// <summary>
        /// 대표이미지
        /// </summary>
        public bool represent { get; set; }
        /// <summary>
        /// 이미지 대체문구
        /// </summary>
        public string alt { get; set; }
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public string layout { get; set; }
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public bool uploadedLocal { get; set; }
        /// <summary>
        /// 이미지 영역 설정, 이미지로 채움, 맞춰넣기, 비율대로 넣기
        /// </summary>
        public CompnentStyle componentStyle { get; set; }
        /// <summary>
        /// 원본 사이즈 - 가로
        /// </summary>
        public string originalWidth { get; set; }
        /// <summary>
        /// 원본 사이즈 - 세로
        /// </summary>
        public string originalHeight { get; set; }
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public int offsetCenterYRatio { get; set; }
        /// <summary>
        /// 신규 파라미터
        /// </summary>
        public int offsetCenterXRatio { get; set; }
        /// <summary>
        /// 타입
        /// </summary>
        public string ctype { get; set; }
        /// <summary>
        /// 파일 사이즈
        /// </summary>
        public string fileSize { get; set; }
    }

    /// <summary>
    /// 컨텐츠 정보
    /// </summary>
    public class ContentsMeta
    {
        /// <summary>
        /// 첨부파일 (없음)
        /// </summary>
        public Attachment[] attachments = new Attachment[0];
    }
    /// <summary>
    /// 첨부파일 정보
    /// </summary>
    public class Attachment
    {

    }

    /// <summary>
    /// 포스팅 발행 설정
    /// </summary>
    public class PublishMeta
    {
        /// <summary>
        /// CCL 영상 여부
        /// </summary>
        public bool cclYn { get; set; } = false;
        /// <summary>
        /// 공감 클릭 여부
        /// </summary>
        public bool sympathyYn { get; set; } = true;
        /// <summary>
        /// 오픈타입
        /// null : 비공개
        /// 0 : 발행
        /// 1 : 예약
        /// 2 : 보호
        /// </summary>
        public int openType { get; set; } = 2;
        /// <summary>
        /// 편집기 이전 버전(?)
        /// </summary>
        public string editorSource { get; set; } = "";
        /// <summary>
        /// 편집기 버전
        /// </summary>
        public int defaultEditorVersion { get; set; } = 4;
        /// <summary>
        /// 스크랩 가능 여부
        /// </summary>
        public int scrapType { get; set; } = 2;
        /// <summary>
        /// 공지사항 등록 여부
        /// </summary>
        public bool noticePostYn { get; set; } = false;
        /// <summary>
        /// 포스팅 환경
        /// </summary>
        public string platformType { get; set; } =  "mobile_web";
        /// <summary>
        /// 포스팅 시간 : openType이 1(예약)인 경우에만 유효, 
        /// </summary>
        public string postingTime { get; set; } =  "";
        /// <summary>
        /// RelayOpenYn : default = (고정값) true
        /// </summary>
        public bool relayOpenYn { get; set; } = true;
        /// <summary>
        /// exifEnabled : default = (고정값) false
        /// </summary>
        public bool exifEnabled { get; set; } = false;
        /// <summary>
        /// 페이스북 게시 여부
        /// </summary>
        public bool facebookPostingYn { get; set; } = false;
        /// <summary>
        /// RssOpenYn : default = (고정값) true
        /// </summary>
        public bool rssOpenYn { get; set; } = true;
        /// <summary>
        /// directorySeq : default = 닉네임관리에서 기본으로 설정된 계정  값
        /// </summary>
        public int directorySeq { get; set; } = 0;
        /// <summary>
        /// 댓글 허용 여부
        /// </summary>
        public bool commentYn { get; set; } = true;
        /// <summary>
        /// 서비스 종류
        /// </summary>
        public string service { get; set; } = "blog";
        /// <summary>
        /// 외부 공유 허용 여부
        /// </summary>
        public bool outSideAllowYn { get; set; } = true;
        /// <summary>
        /// 카테고리 번호 - 게시물 종류 id
        /// </summary>
        public int categoryId { get; set; } = 0;
        /// <summary>
        /// 트위터 게시 여부
        /// </summary>
        public bool twiterPostingYn { get; set; } = false;
        /// <summary>
        /// 그린리터
        /// </summary>
        public bool greenReviewBannerYn { get; set; } = false;
        /// <summary>
        /// 검색 허용 여부
        /// </summary>
        public bool searchYn { get; set; } = true;
    }
}
