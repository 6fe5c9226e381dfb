REM marks removed from a sentence before speech recognition compares it
IGNOREBEGIN=
.,?,!
IGNOREEND=
