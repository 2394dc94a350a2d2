CREATE TABLE pdb_beneficiaries (
    beneficiary_id INTEGER,
    beneficiary_name NVARCHAR(100),
    father_name NVARCHAR(100),
    address NVARCHAR(200),
    district_name NVARCHAR(50),
    block_name NVARCHAR(50),
    panchayat_name NVARCHAR(50)
);
CREATE TABLE beneficiary_photos (
    beneficiary_id NVARCHAR(20),
    Photo_file_name NVARCHAR(100)
);
