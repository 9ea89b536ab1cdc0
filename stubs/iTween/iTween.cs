public class iTween {}
